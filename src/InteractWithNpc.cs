using UnityEngine;

/// <summary>
/// Plays an animation on the attached CutsceneActorControl when a collider with the configured name
/// touches this object.
/// </summary>
public class InteractWithNpc : MonoBehaviour 
{
	CutsceneActorControl cutsceneActorControlskript;

	public string reactsToNpcType;
	public string triggeredAction;

	// Use this for initialization
	void Start () 
	{
		cutsceneActorControlskript = GetComponent<CutsceneActorControl>();
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	public void OnTriggerEnter2D()//wenn der Trigger vom anderen Gameobjekt berührt wurde
	{

	}

	public void OnTriggerExit2D()//wenn der Bereich vom TriggerCollider wieder verlassen wird
	{
	}

	public void OnCollisionEnter (Collision other)
	{
		string daswarderSpieler = other.transform.name;

		// The match uses the touching object's name against reactsToNpcType, so renaming that
		// object in the scene stops the reaction.
		if (other.collider.name == reactsToNpcType) 
		{
			interactWithWhatever (triggeredAction);
		}
	}

//the switch is done because of triggered actions, cause different npcs might react differently to the same player thingy eh
	public void interactWithWhatever (string command)
	{

		// Any command other than "die" falls back to the idle animation, including an empty or
		// unset triggeredAction.
		switch (command)
		{
			case "die": 	    cutsceneActorControlskript.AnimationForceString ("die");
				break;

			default: 		    cutsceneActorControlskript.AnimationForceString ("idle"); 
				break;
		}
	}
}
//////////////////////////////////////////////////////////END OF LIFE
