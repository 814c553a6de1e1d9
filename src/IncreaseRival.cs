/*
 * A skill that raises every count in the rivals' next order by increment.
 */
using System.Collections.Generic;
using UnityEngine;

public class IncreaseRival : Skill
{
    // Start is called before the first frame update
    public int increment = 2;
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	public override void Activate(Player user)
    {
        // Registers on every player other than the user.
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
			// There is no upper cap: an entry of 3 with increment 2 becomes 5. An empty order
			// stays empty.
			int amount = order[i].Item2 + increment;
			order[i] = new System.Tuple<DrinkType, int>(type, amount);
		}
	}
}
