using UnityEngine;

/// <summary>
/// Adds no behaviour beyond the base skill.
/// </summary>
public class LSD : Skill
{
    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

}
