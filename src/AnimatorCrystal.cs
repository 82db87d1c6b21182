/*
 * Drives an Animator's integer parameter transitionInt: PowerUp sets 1, Peak sets 2, Die sets 3,
 * and SetCrystalAnimationTo passes any value through unchecked. Start must run first so the
 * Animator is cached.
 */
using UnityEngine;

public class AnimatorCrystal : MonoBehaviour {
	
	private Animator animator;
	private Transform transform;
	
	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator>();
		transform = GetComponent<Transform>();
	}
	
	// Update is called once per frame
	void Update () {

	}
	void LateUpdate(){
		
	}
	
	public void PowerUp(){
			animator.SetInteger("transitionInt", 1);
	}
	
	public void Peak(){
			animator.SetInteger("transitionInt", 2);
	}
	
	public void Die(){
			animator.SetInteger("transitionInt", 3);
	}
	
	public void SetCrystalAnimationTo(int animation){
			animator.SetInteger("transitionInt", animation);
	}
}
