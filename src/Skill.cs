using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base for skills; Activate registers hooks that run later against live values.
/// </summary>
public class Skill : MonoBehaviour {
    // Start is called before the first frame update
	void Start () {

	}

	// Update is called once per frame
	void Update () {

	}

	/*
	* Ability caster is activated without decision
	*
	* ON PLAYER SELF
	* onDrinkLevel: changes self drink level
	* onOrder: changes self order		-- ALL THE ALCOHOL SKILLS
	*
	* ON PLAYER OTHER
	* onDrinkLevel: adds an ability that will change the drinklevel when Blackjack begins
	* onOrder: adds an ability that will change the order array when the sequence requests the drinks
	*
	* DO NOT EVALUATE THE EXPRESSIONS ON THE SKILL, RESERVE THE VALUES AND EVALUATE WHEN NEEDED, SINCE
	* THE ORDER AND DRINK LEVEL IS MODIFIED AT RUN TIME
	*/

	public virtual void OnOtherDrinkLevel(Player target){

    }

	public virtual void OnSelfDrinkLevel(Player target){

    }

	public virtual void OnSelfNextOrder(List<System.Tuple<DrinkType, int>> order){

    }

	public virtual void OnOtherNextOrder(Player target, List<System.Tuple<DrinkType, int>> order){

    }

	public virtual void Activate( Player user ) {
			
	}

	public virtual void OnBothDrinkLevel( Player target )
	{

	}

}
