using UnityEngine;

/// <summary>
/// In its round no mixed drinks are served: that part of each order counts 0.
/// </summary>
public class NoCubatas : DrinkEvent
{
    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

    public override void HappenActRound()
    {
        SequenceManager.Instance.noCubatas = true;
    }

    public override void Undo()
    {
        SequenceManager.Instance.noCubatas = false;
    }
}
