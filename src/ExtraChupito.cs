/*
 * A round event that deals one extra amount of the first drink type to each of the first two
 * players and adds it directly to their drink levels.
 */
using UnityEngine;

public class ExtraChupito : DrinkEvent {
    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

    public override void HappenActRound()
    {
        CardManager cManager = CardManager.Instance;
        // Index 0 of CardManager.drinkTypes is used, so the inspector order decides which drink
        // this is.
        DrinkType chupito = cManager.drinkTypes[0];
        // Each player gets an independent draw, and each draw includes the current multiplier.
        int amountP1 = cManager.DealDrink(chupito);
        int amountP2 = cManager.DealDrink(chupito);

        PlayerManager pManager = PlayerManager.Instance;
        Player p1 = pManager.GetPlayer(0);
        Player p2 = pManager.GetPlayer(1);

        int newDL1 = p1.GetDrinkLevel() + amountP1;
        int newDL2 = p2.GetDrinkLevel() + amountP2;
            p1.SetDrinkLevel(newDL1);
            p2.SetDrinkLevel(newDL2);
    }


}
