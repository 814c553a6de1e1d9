using UnityEngine;

/// <summary>
/// Holds no state or logic.
/// </summary>
public class DrinkEventManager : MonoBehaviour {
    // Start is called before the first frame update

    void Start () {
    }

    // Update is called once per frame
    void Update () {

    }
}
