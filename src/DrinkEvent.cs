using Unity.VisualScripting;
using UnityEngine;

/// <summary>
/// Base for events; each hook does nothing unless overridden.
/// </summary>
public class DrinkEvent : MonoBehaviour {
    // Start is called before the first frame update
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

    public virtual void HappenActRound()
    {
    }

	public virtual void HappenNextRound()
	{

	}

	/// <summary>
	/// Reverts what the event changed.
	/// </summary>
	public virtual void Undo() {
		
	}

}
