/*
 * A skill that lowers every count in the rivals' next order by decreasement, never below zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class DecreaseRival : Skill {
    public int decreasement = 2;

    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	public override void Activate(Player user)
    {
        // Registers on every player except the user, so with two players only the opponent's
        // orders are affected.
        int playerCount = PlayerManager.Instance.GetPlayerCount();
        for (int i = 0; i < playerCount; i++)
        {
            Player target = PlayerManager.Instance.GetPlayer(i);
            if (target != user) {
                Blackjack.Instance.AddAbilityOnTarget(this, target);
            }
        }
    }

    public override void OnOtherNextOrder(Player target, List<System.Tuple<DrinkType, int>> order)
	{
		for (int i = 0; i < order.Count; i++)
		{
			DrinkType type = order[i].Item1;
			int amount = order[i].Item2 - decreasement;
            // An entry of 1 with decreasement 2 becomes 0 rather than -1.
            amount = amount < 0 ? 0 : amount;
            // Tuples are immutable, so each entry is replaced in the list that was passed in.
            order[i] = new System.Tuple<DrinkType, int>(type, amount);
		}
	}
}
