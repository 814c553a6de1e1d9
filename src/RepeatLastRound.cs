/*
 * A skill that replaces each rival's next order with that rival's last stored round.
 */
using System.Collections.Generic;
using UnityEngine;

public class RepeatLastRound : Skill {
    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

    public override void Activate(Player user)
    {
        int playerCount = PlayerManager.Instance.GetPlayerCount();
        for (int i = 0; i < playerCount; i++)
        {
            Player target = PlayerManager.Instance.GetPlayer(i);
            if (target != user) {
                Blackjack.Instance.AddAbilityOnTarget(this, target);
            }
        }
    }

    public override void OnOtherNextOrder(Player target, List<System.Tuple<DrinkType, int>> o)
    {
        // Copies the list first, so clearing o cannot empty the source even when o is that same
        // stored list.
        List<System.Tuple<DrinkType, int>> lastRound = new List<System.Tuple<DrinkType, int>>(target.GetLastRound());
        o.Clear();
        // With no stored rounds, GetLastRound returns an empty list, so the order ends up empty.
        o.AddRange(lastRound);
    }
}
