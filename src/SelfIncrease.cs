using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Adds increment to each count in the user's own next order.
/// </summary>
public class SelfIncrease : Skill {
    // Start is called before the first frame update

    public int increment = 2;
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
			int amount = order[i].Item2 + increment;
			order[i] = new System.Tuple<DrinkType, int>(type, amount);
		}
	}
}
