using UnityEngine;

public class BarraSube : DrinkEvent
{
	public int increasement = 5;

    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}



    /// <summary>
    /// Raises the round limit by increasement, mirrored into SequenceManager.
    /// </summary>
    public override void HappenActRound()
    {
		//Aumenta el threshold	
		Blackjack bj = Blackjack.Instance;
		int prevThreshold = bj.GetThreshold();
		bj.SetThreshold(prevThreshold + increasement);
		// Without this copy SequenceManager would keep the old limit.
		SequenceManager.Instance.threshold = bj.GetThreshold();
    }
}
