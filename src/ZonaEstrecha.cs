/*
 * A round event that narrows the scoring bands. HappenActRound raises each negative rule's limit
 * and lowers each positive rule's limit by margin, keeping the previous limits by index. Undo
 * restores those limits. Each HappenActRound overwrites the saved limits, so Undo goes back to the
 * values seen by the latest call.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZonaEstrecha : DrinkEvent {
    // Start is called before the first frame update
    void Start () {
		// Empty saved lists make an Undo that runs before any HappenActRound restore nothing.
		this.originalNegativeRules = new List<int> ();
		this.originalPositiveRules = new List<int> ();

	}

	// Update is called once per frame
	void Update () {

	}

    public int margin = 1;
	public List<int> originalPositiveRules;
	public List<int> originalNegativeRules;

    public override void HappenActRound()
    {
		Blackjack bj = Blackjack.Instance;
		// These are the rules shared with scoring, so the shift affects every player's score this
		// round.
		Scoreboard s = bj.GetComponent<Scoreboard> ();
		Debug.Log(bj);
		Debug.Log(s);
		List<Rule> negativeRules = s.GetNegativeRules();
		List<Rule> positiveRules = s.GetPositiveRules();

		this.originalPositiveRules = new List<int>();
		this.originalNegativeRules = new List<int>();
		for (int i = 0; i < negativeRules.Count; i++)
		{
			int val = negativeRules[i].getLimit();
			this.originalNegativeRules.Add(val);
			// With margin 1, a negative limit of -3 becomes -2, so a level of 18 against threshold
			// 21 (difference -3) no longer matches that rule.
			negativeRules[i].setLimit(val + margin);
		}
		for (int i = 0; i < positiveRules.Count; i++)
		{
			int val = positiveRules[i].getLimit();
			this.originalPositiveRules.Add(val);
			// With margin 1, a positive limit of 2 becomes 1, so a level 2 over the threshold no
			// longer passes PositiveApplies for that rule.
			positiveRules[i].setLimit(val - margin);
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

		// Loops over the saved count and writes limits back to the rules at the same positions.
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
