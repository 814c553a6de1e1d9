using System.Collections.Generic;
using UnityEngine;

public class Pass : Skill {
    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

    /// <summary>
    /// Cancels the user's next order.
    /// </summary>
    public override void Activate(Player user)
    {
        Blackjack.Instance.AddAbilityOnTarget(this, user);
    }


    public override void OnSelfNextOrder(List<System.Tuple<DrinkType, int>> o) {
        // Clearing in place empties the caller's list, so nothing is dealt.
        o.Clear();
    }

}
