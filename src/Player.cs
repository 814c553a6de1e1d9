/*
 * Plain per-player state rather than a component: a history of rounds, a drink level and a hand of
 * skills. PlaySkill activates a skill, which registers itself with Blackjack, and then takes it
 * out of the hand.
 */
using System.Collections.Generic;
using UnityEngine;

public class Player {
	private List<List<System.Tuple<DrinkType, int>>> rounds = new List<List<System.Tuple<DrinkType, int>>> ();
	private int drinkLevel;
	private List<Skill> skillHand = new List<Skill> ();

	void Start () {
		rounds = new List<List<System.Tuple<DrinkType, int>>> ();
		skillHand = new List<Skill> ();
	}

	// Update is called once per frame
	void Update () {

	}

	//Plays the skill with the index received and removes it from the hand
	public void PlaySkill(int idx) {
		// Activate runs before removal; idx must be a valid index into the hand.
		skillHand[idx].Activate (this);
		RemoveSkill (idx);
	}

	public List<Skill> GetSkillHand() {
		return skillHand;
	}

	public void AddSkill(Skill s) {
		skillHand.Add (s);
	}

	public Skill RemoveSkill(int idx) {
		Skill s = skillHand [idx];
		// Remove drops the first equal element, so if the same skill appears twice, the earlier
		// copy is the one removed.
		skillHand.Remove (s);
		return s;
	}

	public void StoreRound(List<System.Tuple<DrinkType, int>> lastRound) {
		// Stores the list reference itself, so later changes to that list also show up in the
		// history.
		rounds.Add (lastRound);
	}

	public List<System.Tuple<DrinkType, int>> GetLastRound() {
		if(rounds.Count > 0) {
			return rounds [rounds.Count - 1];
		}

		// With no stored rounds, a new empty list is returned rather than null.
		return new List<System.Tuple<DrinkType, int>> ();
	}

	public int GetDrinkLevel() {
		return drinkLevel;
	}

	public void SetDrinkLevel(int value) {
		drinkLevel = value;
	}
}
