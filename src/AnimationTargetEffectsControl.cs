/*
 * Plays effect animations on one battlefield slot by setting transitionInt on an Animator borrowed
 * from the prefab manager. setAnimatorToSlot must run first, because the other methods use the
 * animator it stores. Awake seeds debug party and monster data when neither side has been loaded.
 */
using UnityEngine;

public class AnimationTargetEffectsControl : MonoBehaviour {

	Animator animator;
	BattlesceneActorPrefabManager prefabby;
	public int battlefieldPrefabSlot = -1;
	public int battleFieldId = -1;

	void Awake() {

		// Both first entries must be null, so loaded data on either side skips the fallback.
		if (GameDataParty.playerName [0] == null && GameDataMonsters.monsterName [0] == null) {
			GameDataParty.initDebug ();
			GameDataMonsters.createSixMonsters ();
			Debug.Log("No Party or Monster Data found. Init Debug as fallback.");
		}
			
	}
	
	public void setAnimatorToSlot(int battlefieldSlot){
		// Looks up BattleLogic on every call. The slot must be a valid index into the manager's
		// animator array.
		prefabby = GameObject.Find ("BattleLogic").GetComponent<BattlesceneActorPrefabManager> ();
		animator = prefabby.animator[battlefieldSlot];
		battlefieldPrefabSlot = battlefieldSlot;
	}

	public void AnimationForceNumber(int number){
		animator.SetInteger ("transitionInt", number);
		Debug.Log ("Animation forced No."+number+" at Slot No. "+battlefieldPrefabSlot);
	}

	public void CastEffectOnTargetByNumber(int number){

		animator.SetInteger ("transitionInt", number);

	}

	
	public void CastEffectOnTargetByName(string effectName){
		
		switch(effectName){
		// Idle leaves transitionInt unchanged rather than setting it to 0.
		case "Idle":
			
			break;
		case "Bloodsplash":
			animator.SetInteger ("transitionInt", 1);
			break;
		case "ReadNewspaper0":
			animator.SetInteger ("transitionInt", 2);
			break;
		case "RainbowShield0":
			animator.SetInteger ("transitionInt", 3);
			break;
		default:


			Debug.Log ("Animation Target Effect: Defaulting to default, which is empty. Shitburgers.");
			break;
		}
		
	}


}
