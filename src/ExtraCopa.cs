using UnityEngine;

public class ExtraCopa : DrinkEvent {
    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

    /// <summary>
    /// Queues an extra drinkTypes[1] drink into each player's pending result instead of changing
    /// the drink level.
    /// </summary>
    public override void HappenActRound()
    {
        CardManager cManager = CardManager.Instance;
        DrinkType copa = cManager.drinkTypes[1];
        int amountP1 = cManager.DealDrink(copa);
        int amountP2 = cManager.DealDrink(copa);

        // Assumes playerResult holds at least two lists.
        SequenceManager.Instance.playerResult[0].Add(new System.Tuple<DrinkType, int>(copa, amountP1));
        SequenceManager.Instance.playerResult[1].Add(new System.Tuple<DrinkType, int>(copa, amountP2));
    }


}
