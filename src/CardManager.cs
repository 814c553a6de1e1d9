/*
 * Deals drink amounts as a scene singleton. At Start, each DrinkType's min and max are copied into
 * a range table. DealDrink draws from that inclusive range and multiplies by the current
 * multiplier. requestDrinks turns an order of type-and-count pairs into one dealt pair for each
 * unit of count.
 */
using System.Collections.Generic;
using UnityEngine;

//Se encarga de generar los valores de las bebidas.

public class CardManager : MonoBehaviour {
    // Start is called before the first frame update
    public List<DrinkType> drinkTypes; // Saved on the prefab (Bueno, regular, Malo).
    /// <summary>
    /// Keyed by the DrinkType object itself, so DealDrink only accepts types that are listed in
    /// drinkTypes.
    /// </summary>
    private Dictionary<DrinkType, System.Tuple<int, int>> ranges; 
    public static CardManager Instance { get; private set; }

    public int multiplier;

    public void SetMultiplier(int mult) {
        this.multiplier = mult;
    }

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
    void Start () {
        ranges = new Dictionary<DrinkType, System.Tuple<int, int>> ();
        for (int i = 0; i < drinkTypes.Count; i++)
        {
            System.Tuple<int, int> t = new System.Tuple<int, int>(drinkTypes[i].min, drinkTypes[i].max);
            ranges.Add(drinkTypes[i], t);
        }

        // Start sets the multiplier to 1, whatever value the inspector holds.
        multiplier = 1;
    }

    // Update is called once per frame
    void Update () {

    }

    public int DealDrink(DrinkType type) {
        System.Tuple<int, int> t = ranges[type];
        int min = t.Item1;
        int max = t.Item2;

        // The int Random.Range excludes its maximum, hence max+1; with min 2, max 4 and multiplier
        // 2 the result is 4, 6 or 8.
        return Random.Range(min, max+1) * multiplier; 
    }

    public List<System.Tuple<DrinkType, int>> requestDrinks(List<System.Tuple<DrinkType, int>> order) {
        List<System.Tuple<DrinkType, int>> drinks = new List<System.Tuple<DrinkType, int>> ();
        foreach (var o in order)
        {
            // A count of 0 or less adds nothing; an entry of (A, 3) yields three separately drawn
            // A amounts.
            for (int i = 0; i < o.Item2; i++)
            {
                DrinkType dType = o.Item1;
                int amount = DealDrink(o.Item1);
                drinks.Add(new System.Tuple<DrinkType, int>(dType, amount));
            }
        }

        return drinks;

    }

}
