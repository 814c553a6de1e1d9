using UnityEngine;

/// <summary>
/// Empties the user's own drink level.
/// </summary>
public class EmergencyPuke : Skill {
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

	public override void OnSelfDrinkLevel(Player target) {
		// Sets the level to 0 regardless of its previous value.
		target.SetDrinkLevel(0);
	}
}
