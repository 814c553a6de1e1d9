using UnityEngine;

//Contenedor de propriedades.

public class DrinkType : MonoBehaviour {
    // Start is called before the first frame update
    public int min;
	/// <summary>
	/// Holds per-type inclusive value range and label, read by CardManager.
	/// </summary>
	void Start () {
        
	}

	// Update is called once per frame
	void Update () {

	}
    public int max = 10;
    public string drinkType = "test";

    
}
