using UnityEngine;

public class Tabasco : DrinkEvent
{
    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

    /// <summary>
    /// Doubles every amount dealt from the next round on.
    /// </summary>
    public override void HappenNextRound()
    {
        CardManager.Instance.SetMultiplier(2);
    }

    /// <summary>
    /// Restores the normal multiplier of 1.
    /// </summary>
    public override void Undo()
    {
        CardManager.Instance.SetMultiplier(1);
    }
}
