/*
 * A skill registered on each rival. When that rival's next order is built, it appends one extra
 * entry with the drink type that has the highest max, with an amount dealt on the spot.
 */
using System.Collections.Generic;
using UnityEngine;

public class PayForRival : Skill {
    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

    public override void Activate(Player user)
    {
        Debug.Log("Activating payforrival");
        int playerCount = PlayerManager.Instance.GetPlayerCount();
        for (int i = 0; i < playerCount; i++)
        {
            Player target = PlayerManager.Instance.GetPlayer(i);
            if (target != user) {
                Blackjack.Instance.AddAbilityOnTarget(this, target);
                // GetPlayerIndex gives the list position of each player, used only for this log
                // line.
                Debug.Log("Player " + PlayerManager.Instance.GetPlayerIndex(user) + " adds PayForRival to player " + PlayerManager.Instance.GetPlayerIndex(target));
            } else {
                Debug.Log("Avoiding self harm with skill");
            }
        }
    }

    public override void OnOtherNextOrder(Player target, List<System.Tuple<DrinkType, int>> o)
    {
        List<DrinkType> drinkTypes = CardManager.Instance.drinkTypes;
        // Starts from index 0, so drinkTypes must hold at least one type.
        DrinkType maxDrinkType = drinkTypes[0];
        for (int i = 0; i < drinkTypes.Count; i++)
        {
            // Strictly greater keeps the first of tied types: with maxes 3, 8, 8 the second type
            // is chosen.
            maxDrinkType = drinkTypes[i].max > maxDrinkType.max ? drinkTypes[i] : maxDrinkType;
        }
        // The amount is drawn when this hook runs, so it uses the multiplier in effect at that
        // moment.
        int fullyAmount = CardManager.Instance.DealDrink(maxDrinkType);
        o.Add(new System.Tuple<DrinkType, int>(maxDrinkType, fullyAmount));
    }
}
