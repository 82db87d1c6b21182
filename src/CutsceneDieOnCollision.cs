using UnityEngine;

public class CutsceneDieOnCollision : MonoBehaviour {
	private CutsceneActorControl cutsceneActorControlskript;
	private GameObject Bloodstain;

	// Use this for initialization
	void Start () {
		cutsceneActorControlskript = GetComponent<CutsceneActorControl> ();
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Any trigger contact kills the actor, whatever the other collider is.
	/// </summary>
	public void OnTriggerEnter2D (Collider2D collider){
		dieAndSummonBloodstain ();
	}//func
	
	public void OnTriggerExit2D (Collider2D collider){
		//do nothing for now
	}//func

	public void OnCollisionEnter () {
		//do nothing for now
	}

	public void interactWithWhatever (){ //in case we want to make a teleport, so we don't need to do this a hundred times in different scripts
		cutsceneActorControlskript.AnimationForceString("die");
		}

	/// <summary>
	/// The stain is placed at the actor's position before the actor is destroyed.
	/// </summary>
	public void dieAndSummonBloodstain (){
		Bloodstain = (GameObject)Instantiate(Resources.Load("Worldscene/Bloodstain"));
		Bloodstain.transform.position = transform.position;
		Destroy (gameObject);
	}
}
