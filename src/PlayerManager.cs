/*
 * Scene singleton that creates two players in Awake and looks them up by index or finds a player's
 * position.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerManager : MonoBehaviour {

	[SerializeField] List<Player> players;
	
	public List<Player> GetPlayers() {
		return players;
	}
    // Start is called before the first frame update

    public static PlayerManager Instance { get; private set; }

    private void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(this);
        }
        else
        {
            Instance = this;
            // Built in Awake, replacing any serialized list, so the players exist before any Start
            // calls GetPlayer.
            this.players = new List<Player>();
            players.Add(new Player ());
            players.Add(new Player ());
        }
    }

	void Start () {
    }

	// Update is called once per frame
	void Update () {

	}

	public Player GetPlayer(int idx) {
		return players[idx];
	}

	public int GetPlayerCount() {
        return players.Count;
	}

	/// <summary>
	/// Linear search by reference; a player not in the list yields players.Count rather than -1,
	/// for example 2 with two players.
	/// </summary>
	public int GetPlayerIndex(Player p) {
		int idx = 0;
		while (idx < players.Count && players[idx] != p) {
			idx++;
		}

		return idx;
	}
}
