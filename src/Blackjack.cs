/*
 * Holds the shared round state as a scene singleton: the current threshold, which starts at 21,
 * the last drawn event, and the skills queued for each player or for both players. A skill
 * registers itself through AddAbilityOnTarget when it is activated. Rule getters and setters
 * forward to the Scoreboard on the same GameObject, and requestDrinks forwards to CardManager.
 * Start reads PlayerManager and CardManager instances, which their Awake methods set before any
 * Start runs.
 */
using System.Collections.Generic;
using Unity.VisualScripting;
using UnityEngine;

//Controla el funcionamiento del juego Blackjack.

public class Blackjack : MonoBehaviour {
    // Start is called before the first frame update

    public static Blackjack Instance { get; private set; }

    private void Awake()
    {
        // A second copy removes only this component with Destroy(this), so the instance registered
        // first stays in Instance.
        if (Instance != null && Instance != this)
        {
            Destroy(this);
        }
        else
        {
            Instance = this;
        }
    }


    private CardManager cardManager;
    private Scoreboard scoreboard;
    private DrinkEventManager dEventManager;
    private PlayerManager playerManager;
    public Dictionary<Player, List<Skill>> activatedSkills;
    public List<Skill> activatedOnBoth;
    private DrinkEvent lastEvent;
    private int currentThreshold;
    void Start () {
        playerManager = PlayerManager.Instance;
        cardManager = CardManager.Instance;
        scoreboard = GetComponent<Scoreboard>();
        currentThreshold = 21;

        // One skill list per player, keyed by the Player object; PlayerManager's Awake has already
        // created the players by the time Start runs.
        activatedSkills = new Dictionary<Player, List<Skill>> ();
        for (int i = 0; i < playerManager.GetPlayerCount(); i++) {
            activatedSkills.Add(playerManager.GetPlayer(i), new List<Skill> ());
        }

        activatedOnBoth = new List<Skill>();
    }

    // Update is called once per frame
    void Update () {

    }

    public void AddAbilityOnTarget(Skill s, Player t) {
        // A null target means the skill acts on both players, so it goes to activatedOnBoth
        // instead of a per-player list.
        if (t == null)
        {
            this.activatedOnBoth.Add(s);
            return;
        }

        this.activatedSkills[t].Add(s);
    }

    public void AddAbilityOnTarget(Skill s) {
        // Targets whichever player SequenceManager marks as current, so that index must be valid
        // for PlayerManager.
        this.activatedSkills[playerManager.GetPlayer(SequenceManager.Instance.currentPlayer)].Add(s);
    }

    public int GetThreshold(){
        return currentThreshold;
    }

    public void SetThreshold(int th){
        this.currentThreshold = th;
    }

    /// <summary>
    /// The player argument is not used; the order is dealt exactly as given.
    /// </summary>
    public List<System.Tuple<DrinkType, int>> requestDrinks(Player p, List<System.Tuple<DrinkType, int>> order) {
        return cardManager.requestDrinks(order);
    }

    public void SetLastEvent(DrinkEvent e) {
        lastEvent = e;
    }

    public DrinkEvent GetLastEvent() {
        return lastEvent;
    }

    public Scoreboard GetScoreboard(){
        return this.scoreboard;
    }

    public List<Rule> GetPositiveRules(){
        return scoreboard.GetPositiveRules();
    }
    public List<Rule> GetNegativeRules(){
        return scoreboard.GetNegativeRules();
    }

    public void SetNegativeRules(List<Rule> nr){
        this.scoreboard.SetNegativeRules(nr);
    }

    public void SetPositiveRules(List<Rule> pr){
        this.scoreboard.SetPositiveRules(pr);
    }
}
