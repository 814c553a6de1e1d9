using UnityEngine;

public class Equalize : DrinkEvent {
    // Start is called before the first frame update
    void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

    /// <summary>
    /// Sets every player to the mean drink level.
    /// </summary>
    public override void HappenActRound()
    {
        int dlSum = 0;
        for (int i = 0; i < PlayerManager.Instance.GetPlayerCount(); i++)
        {
            dlSum += PlayerManager.Instance.GetPlayer(i).GetDrinkLevel();
        }
        // Integer division truncates: levels 7 and 10 both become 8. Zero players would divide by
        // zero.
        dlSum = dlSum / PlayerManager.Instance.GetPlayerCount();
        for (int i = 0; i < PlayerManager.Instance.GetPlayerCount(); i++)
        {
            PlayerManager.Instance.GetPlayer(i).SetDrinkLevel(dlSum);
        }
    }
}
