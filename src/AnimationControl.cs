/*
 * Drives the Animator on the same GameObject by writing its integer parameter transitionInt, and
 * the state machine decides what that number plays. Awake caches the Animator and Renderer, so
 * every other method needs Awake to have run. Most named actions read their number from
 * animationConfig at a fixed index, while the force, idle and last magic methods write their
 * numbers directly.
 */
using UnityEngine;

public class AnimationControl : MonoBehaviour {

	Animator animator;
	Renderer renderer;
	BattlesceneActorPrefabManager prefabby;
	AnimationConfig AnimationConfigScript;
	public int battlefieldPrefabSlot = -1;
	/// <summary>
	/// Eleven entries, indices 0 to 10. The named actions use indices 1 to 10.
	/// </summary>
	int[] animationConfig = new int[11];





	// Use this for initialization
	void Awake () {
		animator = GetComponent<Animator>();
		renderer = GetComponent<Renderer> ();

	}

	public void AnimationForceNumber(int number){
		animator.SetInteger ("transitionInt", number);
	}

	/// <summary>
	/// An index outside 0 to 10 throws IndexOutOfRangeException.
	/// </summary>
	public void AnimationStartNumberFromArray(int number){
		animator.SetInteger ("transitionInt", animationConfig[number]);
	}

	public void animationBackToIdle(){
		animator.SetInteger ("transitionInt", 0);
	
	}

	/// <summary>
	/// Disabling the Renderer hides the object, but the Animator keeps its current transitionInt.
	/// </summary>
	public void AnimationStopNoGraphics(){
		renderer.enabled = false;

	}

	public void AnimAttack(){
		animator.SetInteger ("transitionInt", animationConfig[1]);

	}
	public void AnimTakeHit(){
		animator.SetInteger ("transitionInt", animationConfig[2]);
		
	}
	public void AnimUseItem(){
		animator.SetInteger ("transitionInt", animationConfig[3]);
		
	}
	public void AnimRunAway(){
		animator.SetInteger ("transitionInt", animationConfig[4]);
		
	}
	public void AnimFakeNews(){
		animator.SetInteger ("transitionInt",animationConfig[5]);
		
	}
	public void AnimMagic1(){
		animator.SetInteger ("transitionInt", animationConfig[6]);
		
	}
	public void AnimMagic2(){
		animator.SetInteger ("transitionInt",animationConfig[7]);
		
	}
	public void AnimMagic3(){
		animator.SetInteger ("transitionInt", animationConfig[8]);
		
	}
	public void AnimMagic4(){
		animator.SetInteger ("transitionInt",animationConfig[9]);
		
	}
	public void AnimMagic5(){
		animator.SetInteger ("transitionInt", animationConfig[10]);
		
	}
	public void AnimMagic6(){
		animator.SetInteger ("transitionInt", 11);
		
	}
	
}
