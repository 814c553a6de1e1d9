using UnityEngine;

/// <summary>
/// Adds no behaviour beyond the base event.
/// </summary>
public class NoCubatas : DrinkEvent
{
    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

}
