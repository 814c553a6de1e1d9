using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reduces each count in the user's own next order.
/// </summary>
public class SelfDecrease : Skill
{
    public int decreasement = 2;
    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	public override void Activate(Player user)
	{
		Blackjack.Instance.AddAbilityOnTarget(this, user);
	}

	public override void OnSelfNextOrder(List<System.Tuple<DrinkType, int>> order)
	{
		for (int i = 0; i < order.Count; i++)
		{
			DrinkType type = order[i].Item1;
			int amount = order[i].Item2 - decreasement;
            // Counts never go below 0.
            amount = amount < 0 ? 0 : amount;
            order[i] = new System.Tuple<DrinkType, int>(type, amount);
		}
	}
}
