using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps each player's total score and the rule lists that award points.
/// </summary>
public class Scoreboard : MonoBehaviour {
    // Start is called before the first frame update
    public Dictionary<Player, int> scores; // Guarda la puntuación actual de la partida.

    public int loseScore = -5;
    [SerializeField] private List<Rule> negativeRules; // Referencia a las reglas negativas.
    [SerializeField] private List<Rule> positiveRules; // Referencia a las reglas positivas.
                                                       // Start is called before the first frame update
    void Start () {
        scores = new Dictionary<Player, int>();
        for (int i = 0; i < PlayerManager.Instance.GetPlayerCount(); i++)
        {
            scores.Add(PlayerManager.Instance.GetPlayer(i), 0);
        }

        // Ordered by distance to 0, nearest first: a negative rule also applies to every level a
        // closer one does, so the closest is tested first.
        negativeRules.Sort(delegate (Rule r1, Rule r2) {
            return System.Math.Abs(r1.limit) < Mathf.Abs(r2.limit) ? -1 :
                        (System.Math.Abs(r1.limit) == Mathf.Abs(r2.limit) ? 0 : 1);
        });

        // Positive rules sorted by ascending absolute limit, so the tightest overshoot is tested
        // first.
        positiveRules.Sort(delegate (Rule r1, Rule r2) {
            return System.Math.Abs(r1.limit) < Mathf.Abs(r2.limit) ? -1 :
                        (System.Math.Abs(r1.limit) == Mathf.Abs(r2.limit) ? 0 : 1);
        });


        Debug.Log("NEGATIVE");
        for (int i = 0; i < negativeRules.Count; i++)
        {
            Debug.Log(negativeRules[i].ToString()); 
        }
        Debug.Log("POSITIVE");
        for (int i = 0; i < positiveRules.Count; i++)
        {
            Debug.Log(positiveRules[i].ToString()); 
        }
    }

    // Update is called once per frame
    void Update () {

    }

    //Does the operation of replacing score depending on whether
    //a player was positive or negative
    public void solveTurn(int threshold){
        //Saves the player and the points he scored
        List<System.Tuple<Player, int>> newScores = new List<System.Tuple<Player, int>>();

        // Collects points first and applies them after, since the dictionary cannot change while
        // enumerated.
        foreach (KeyValuePair<Player, int> e in scores)
        {
            int pointsEarned;
            // Calculate points from rule.
            if (e.Key.GetDrinkLevel() >= threshold) {
                Debug.Log("APPLYING POSITIVE RULES FOR DL " + e.Key.GetDrinkLevel());
                pointsEarned = ApplyPositiveRules(e.Key, threshold);
            } else {
                Debug.Log("APPLYING NEGATIVE RULES FOR DL " + e.Key.GetDrinkLevel());
                pointsEarned = ApplyNegativeRules(e.Key, threshold);
            }
            newScores.Add(new System.Tuple<Player, int>(e.Key, pointsEarned));
        }

        //Updates the score of the players
        for (int i = 0; i < newScores.Count; i++)
        {
            scores[newScores[i].Item1] += newScores[i].Item2;
        }
    }
    //Returns the positive rule that doesnt make the difference between T and dl to be negative or 0
    private int ApplyPositiveRules(Player p, int threshold) {
        List<Rule> list = positiveRules;
        int idx = 0;
        int playerDrink = p.GetDrinkLevel();
        while (idx < list.Count && !list[idx].PositiveApplies(threshold, playerDrink))
        {
            idx++;
        }

        if (idx < list.Count && list[idx].PositiveApplies(threshold, playerDrink))
        {
            Debug.Log("APPLYING RULE WITH " + list[idx].ToString() + " TO DL " + playerDrink);
            return list[idx].points;
        }
        Debug.Log("THERE WAS NO RULE FOUND TO APPLY");
        return 0;
    }
    //Returns the negative rule that make the difference between T and dl negative
    private int ApplyNegativeRules(Player p, int threshold) {
        List<Rule> list = negativeRules;
        int idx = 0;
        int playerDrink = p.GetDrinkLevel();
        while (idx < list.Count && !list[idx].NegativeApplies(threshold, playerDrink))
        {
            idx++;
        }

        if (idx < list.Count && list[idx].NegativeApplies(threshold, playerDrink)) {
            Debug.Log("APPLYING RULE WITH " + list[idx].ToString() + " TO DL " + playerDrink);
            return list[idx].points;
        }
        Debug.Log("THERE WAS NO RULE FOUND TO APPLY");
        return 0;
    }
    //Gets if a player lost
    public bool checkIfPlayerLost(int idx)
    {
        // A score at or below loseScore, -5 by default, counts as lost.
        Player p = PlayerManager.Instance.GetPlayer(idx);
        return scores[p] <= loseScore;
    }
    /// <summary>
    /// Can return several players, or an empty list.
    /// </summary>
    public List<Player> checkIfPlayerLost()
    {
        List<Player> loserPlayers = new List<Player>();
        foreach (KeyValuePair<Player, int> e in scores)
        {
            if(e.Value <= loseScore) {
                loserPlayers.Add(e.Key);
            }
        }

        return loserPlayers;
    }

    public List<Rule> GetNegativeRules(){
        return this.negativeRules;
    }
    public List<Rule> GetPositiveRules(){
        return this.positiveRules;
    }

    public void SetNegativeRules(List<Rule> nr){
        this.negativeRules = nr;
    }

    public void SetPositiveRules(List<Rule> pr){
        this.positiveRules = pr;
    }
}
