using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the scene's round events and draws one at random for each round.
/// </summary>
public class DrinkEventManager : MonoBehaviour {
    public List<DrinkEvent> events;

    public static DrinkEventManager Instance { get; private set; }

    private void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(this);
        }
        else
        {
            Instance = this;
        }
    }

    // Start is called before the first frame update

    void Start () {
    }

    // Update is called once per frame
    void Update () {

    }

    public DrinkEvent DrawEvent() {
        return events[Random.Range(0, events.Count)];
    }
}
