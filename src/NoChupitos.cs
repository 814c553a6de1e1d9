using UnityEngine;

/// <summary>
/// In its round no shots are served: that part of each order counts 0.
/// </summary>
public class NoChupitos : DrinkEvent {
    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

    public override void HappenActRound()
    {
        SequenceManager.Instance.noChupitos = true;
    }

    public override void Undo()
    {
        SequenceManager.Instance.noChupitos = false;
    }
}
