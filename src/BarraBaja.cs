using UnityEngine;

/// <summary>
/// Lowers the round limit by decrease.
/// </summary>
public class BarraBaja : DrinkEvent
{
	public int decrease = 5;

    // Start is called before the first frame update
    void Start () {
	}

	// Update is called once per frame
	void Update () {

	}

    public override void HappenActRound()
    {
		//Disminuye el threshold	
		Blackjack bj = Blackjack.Instance;
		int prevThreshold = bj.GetThreshold();
		// Copies the new limit into SequenceManager so both stay in step; 21 becomes 16.
		bj.SetThreshold(prevThreshold - decrease);
		SequenceManager.Instance.threshold = bj.GetThreshold();
		Debug.Log("Reducing threshold from " + prevThreshold + " to " + (prevThreshold - decrease));
    }
}
