using UnityEngine;

/// <summary>
/// Swaps the first two players' drink levels for both.
/// </summary>
public class BarExchange : Skill
{
    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

    public override void Activate(Player user)
    {
        // A null target files it under activatedOnBoth.
        Blackjack.Instance.AddAbilityOnTarget(this, null);
        Debug.Log("Activating bar exchange");
    }

    public override void OnBothDrinkLevel(Player target) {
        Debug.Log("Triggering bar exchange");
        Player p1 = PlayerManager.Instance.GetPlayer(0);
        Player p2 = PlayerManager.Instance.GetPlayer(1);
        int p1Dl = p1.GetDrinkLevel();
        int p2Dl = p2.GetDrinkLevel();

        p1.SetDrinkLevel(p2Dl);
        p2.SetDrinkLevel(p1Dl);
    }
}
