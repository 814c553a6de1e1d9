/*
 * A round event that widens the scoring bands. HappenActRound lowers each negative rule's limit
 * and raises each positive rule's limit by margin, saving the old limits by position. Undo writes
 * the saved limits back. Undo relies on the Scoreboard lists still holding the same rules in the
 * same order as when HappenActRound ran.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZonaAncha : DrinkEvent {
    // Start is called before the first frame update
    void Start () {
		// Empty saved lists let Undo run before any HappenActRound without changing anything.
		this.originalNegativeRules = new List<int>();
		this.originalPositiveRules = new List<int>();
	}

	// Update is called once per frame
	void Update () {

	}

    public int margin = 2;
	public List<int> originalPositiveRules;
	public List<int> originalNegativeRules;

    public override void HappenActRound()
    {
		// Uses the Scoreboard on Blackjack's GameObject, the same one that scores every player.
		Scoreboard s = Blackjack.Instance.GetComponent<Scoreboard>();
		List<Rule> negativeRules = s.GetNegativeRules();
		List<Rule> positiveRules = s.GetPositiveRules();

		// Fresh lists on each call, so a second call saves limits that were already shifted, and
		// Undo then restores only those.
		this.originalPositiveRules = new List<int>();
		this.originalNegativeRules = new List<int>();
		for (int i = 0; i < negativeRules.Count; i++)
		{
			int val = negativeRules[i].getLimit();
			this.originalNegativeRules.Add(val);
			// With margin 2, a negative limit of -3 becomes -5, so a level of 17 against threshold
			// 21 (difference -4) now matches that rule.
			negativeRules[i].setLimit(val - margin);
		}
		for (int i = 0; i < positiveRules.Count; i++)
		{
			int val = positiveRules[i].getLimit();
			this.originalPositiveRules.Add(val);
			// With margin 2, a positive limit of 1 becomes 3, so a level up to 3 over the
			// threshold now passes PositiveApplies.
			positiveRules[i].setLimit(val + margin);
		}
		
		for (int i = 0; i < negativeRules.Count; i++)
		{
			Debug.Log("Negative rule from " + originalNegativeRules[i] + " to " + negativeRules[i].limit);
		}
		for (int i = 0; i < positiveRules.Count; i++)
		{
			Debug.Log("Negative rule from " + originalPositiveRules[i] + " to " + positiveRules[i].limit);
		}

    }

	public override void Undo() {
		Scoreboard s = Blackjack.Instance.GetComponent<Scoreboard> ();
		List<Rule> negativeRules = s.GetNegativeRules();
		List<Rule> positiveRules = s.GetPositiveRules();

		// Restores by index, matching the order in which the limits were saved.
		for (int i = 0; i < originalNegativeRules.Count; i++)
		{
			negativeRules[i].setLimit(originalNegativeRules[i]);
		}

		for (int i = 0; i < originalPositiveRules.Count; i++)
		{
			positiveRules[i].setLimit(originalPositiveRules[i]);
		}
	}
}
