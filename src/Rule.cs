using UnityEngine;

//Contenedor de propiedades.
public class Rule : MonoBehaviour {
    // Start is called before the first frame update
    public int limit;
    public int points;
    void Start () {
	}

	// Update is called once per frame
	void Update () {

	}

    /// <summary>
    /// True when the level overshoots the threshold by at most limit; threshold 21, level 23, limit
    /// 2 applies.
    /// </summary>
    public bool PositiveApplies(int threshold, int drinkLevel) {
        return drinkLevel - threshold <= limit;
    }

    /// <summary>
    /// True when threshold minus level is under minus limit; limit -3 applies at level 19 for
    /// threshold 21.
    /// </summary>
    public bool NegativeApplies(int threshold, int drinkLevel) {
        return drinkLevel - threshold > limit;
    }

    //getters
    public int getPoints() {
        return points;
    }

    public string ToString() {
		return "" + "LIMIT = " + limit;
    }

	public int getLimit() {
		return limit;
	}

	public void setLimit(int l) {
		limit = l;
	}
}
