/*
 * Switches a character's Animator between idle and four walk directions through the integer
 * parameter transitionInt. Outside callers set directions 1–4 through the Move methods. Update
 * sets idle (0) on any frame where the position equals the one recorded on the frame before.
 */
using UnityEngine;

public class AnimatorControl : MonoBehaviour {

	private Animator animator;
	private Transform transform;

	private float lastPosX = 0;
	private float lastPosY = 0;

	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator>();
		transform = GetComponent<Transform>();
		
		lastPosX = this.transform.position.x;
		lastPosY = this.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		//0 is idle
		//1 is up
		//2 is down
		//3 is left
		//4 is right
		
		if(lastPosX == this.transform.position.x){
			// Exact float comparison on both axes, so any change, however small, keeps the current
			// direction. Update only ever sets idle and never picks a direction itself.
			if(lastPosY == this.transform.position.y){
				animator.SetInteger("transitionInt", 0);
			}
		}
		
		lastPosX = this.transform.position.x;
		lastPosY = this.transform.position.y;
	}
	void LateUpdate(){
		
	}
	
	public void MoveNotBeIdle(){
		if(animator.GetInteger("transitionInt") != 0){
			animator.SetInteger("transitionInt", 0);
		}
	}
	
	public void MoveUp(){
		if(animator.GetInteger("transitionInt") != 1){
			animator.SetInteger("transitionInt", 1);
		}
	}
	
	public void MoveDown(){
		if(animator.GetInteger("transitionInt") != 2){
			animator.SetInteger("transitionInt", 2);
		}
	}
	
	public void MoveLeft(){
		if(animator.GetInteger("transitionInt") != 3){
			animator.SetInteger("transitionInt", 3);
		}
	}
	
	public void MoveRight(){
		if(animator.GetInteger("transitionInt") != 4){
			animator.SetInteger("transitionInt", 4);
		}
	}
}
