using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Runs the rounds: takes each player's order in turn, deals and scores the round once every
/// player has ordered, and starts the next one until a player loses.
/// </summary>
public class SequenceManager : MonoBehaviour
{
    public static SequenceManager Instance { get; private set; }

    private void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(this);
        }
        else
        {
            Instance = this;
        }
    }

    // Limit the round is scored against; events move it together with Blackjack's.
    public int threshold = 21;
    public int currentPlayer;
    // Drinks each player gets this round.
    public List<List<System.Tuple<DrinkType, int>>> playerResult;
    // Set by NoChupitos and NoCubatas for their round.
    public bool noChupitos;
    public bool noCubatas;
    // Every player is dealt each of these skills when the game starts.
    public List<Skill> skills;
    public GameSequence sequence;
    public GameObject gameOver;
    private List<List<System.Tuple<DrinkType, int>>> orders;
    private DrinkEvent currentEvent;

    /// <summary>
    /// Runs after the Start of the managers, rules and events, which the scene adds first.
    /// </summary>
    void Start () {
        for (int i = 0; i < PlayerManager.Instance.GetPlayerCount(); i++)
        {
            foreach (Skill s in skills)
            {
                PlayerManager.Instance.GetPlayer(i).AddSkill(s);
            }
        }
        StartRound();
    }

    private void StartRound() {
        currentPlayer = 0;
        playerResult = new List<List<System.Tuple<DrinkType, int>>>();
        orders = new List<List<System.Tuple<DrinkType, int>>>();
        for (int i = 0; i < PlayerManager.Instance.GetPlayerCount(); i++)
        {
            playerResult.Add(new List<System.Tuple<DrinkType, int>>());
        }
        currentEvent = DrinkEventManager.Instance.DrawEvent();
        Debug.Log("Round event: " + currentEvent.GetType().Name);
        currentEvent.HappenActRound();
        ShowTurn();
    }

    private void ShowTurn() {
        List<Skill> hand = PlayerManager.Instance.GetPlayer(currentPlayer).GetSkillHand();
        Debug.Log("Turn of player " + (currentPlayer + 1) + ", skills: "
            + string.Join(", ", hand.Select((s, i) => i + " " + s.GetType().Name)));
    }

    /// <summary>
    /// The player whose turn it is plays skill idx of their hand.
    /// </summary>
    public void PlaySkill(int idx) {
        PlayerManager.Instance.GetPlayer(currentPlayer).PlaySkill(idx);
    }

    /// <summary>
    /// The current player's order; once every player has ordered, the round is resolved.
    /// </summary>
    public void BebidaPedida(int chupitos, int cubatas) {
        if (gameOver.activeSelf)
        {
            return;
        }
        List<DrinkType> drinkTypes = CardManager.Instance.drinkTypes;
        orders.Add(new List<System.Tuple<DrinkType, int>> {
            new System.Tuple<DrinkType, int>(drinkTypes[0], chupitos),
            new System.Tuple<DrinkType, int>(drinkTypes[1], cubatas)
        });
        currentPlayer++;
        if (currentPlayer == PlayerManager.Instance.GetPlayerCount())
        {
            ResolveRound();
        }
        else
        {
            ShowTurn();
        }
        if (!gameOver.activeSelf)
        {
            NextSequenceStep();
        }
    }

    private void ResolveRound() {
        PlayerManager pManager = PlayerManager.Instance;
        Blackjack bj = Blackjack.Instance;
        List<DrinkType> drinkTypes = CardManager.Instance.drinkTypes;
        for (int i = 0; i < pManager.GetPlayerCount(); i++)
        {
            Player p = pManager.GetPlayer(i);
            foreach (Skill s in bj.activatedSkills[p])
            {
                s.OnSelfNextOrder(orders[i]);
                s.OnOtherNextOrder(p, orders[i]);
            }
            // Whatever the skills ordered, NoChupitos and NoCubatas leave that part unserved.
            for (int j = 0; j < orders[i].Count; j++)
            {
                DrinkType type = orders[i][j].Item1;
                if ((noChupitos && type == drinkTypes[0]) || (noCubatas && type == drinkTypes[1]))
                {
                    orders[i][j] = new System.Tuple<DrinkType, int>(type, 0);
                }
            }
            playerResult[i].AddRange(bj.requestDrinks(p, orders[i]));
            p.StoreRound(orders[i]);
            p.SetDrinkLevel(p.GetDrinkLevel() + playerResult[i].Sum(d => d.Item2));
        }

        // Played skills act on this round only.
        for (int i = 0; i < pManager.GetPlayerCount(); i++)
        {
            Player p = pManager.GetPlayer(i);
            foreach (Skill s in bj.activatedSkills[p])
            {
                s.OnSelfDrinkLevel(p);
                s.OnOtherDrinkLevel(p);
            }
            bj.activatedSkills[p].Clear();
        }
        foreach (Skill s in bj.activatedOnBoth)
        {
            s.OnBothDrinkLevel(null);
        }
        bj.activatedOnBoth.Clear();

        Scoreboard scoreboard = bj.GetScoreboard();
        scoreboard.solveTurn(threshold);
        for (int i = 0; i < pManager.GetPlayerCount(); i++)
        {
            Player p = pManager.GetPlayer(i);
            Debug.Log("Player " + (i + 1) + " gets [" + string.Join(", ", playerResult[i].Select(d => d.Item1.drinkType + " " + d.Item2))
                + "], drink level " + p.GetDrinkLevel() + ", score " + scoreboard.scores[p]);
        }

        List<Player> losers = scoreboard.checkIfPlayerLost();
        if (losers.Count > 0)
        {
            foreach (Player p in losers)
            {
                Debug.Log("Player " + (pManager.GetPlayerIndex(p) + 1) + " loses. Game over");
            }
            gameOver.SetActive(true);
            return;
        }
        // What HappenActRound changed ends with its round, what HappenNextRound changes with the
        // next one.
        if (bj.GetLastEvent() != null)
        {
            bj.GetLastEvent().Undo();
        }
        currentEvent.Undo();
        currentEvent.HappenNextRound();
        bj.SetLastEvent(currentEvent);
        StartRound();
    }

    /// <summary>
    /// Called when a step ends, such as the camera arriving or an order.
    /// </summary>
    public void NextSequenceStep() {
        sequence.NextStep();
    }
}
