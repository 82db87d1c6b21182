using System;
using UnityEngine;

[Serializable]
public class CutsceneActionJson {

	/// <summary>
	/// Matched by exact string in executeActionAfterMoving; "nothing" means no action, and an
	/// unknown name also does nothing.
	/// </summary>
	public string actionOnArrival; //choose any action. CutsceneAnimator checks in every frame for the action ongoing or finished
	public string playSound;
	
	public bool walkTowardsWaypoint; //set true if it moves anywhere
	public bool playSoundAtArrival;  //obsolete at the moment, but stays there since its here, and we dont need to delete it in 500 places
	
	/// <summary>
	/// Index of the spawned actor this entry drives; it must point at an actor that exists.
	/// </summary>
	public int spawnIdActor; //which element in the GameDataCutscene.cutsceneConfigActor should the prefab spawn control?
	public int actionInOrder; //use this to string together actions?
	public int activeEffectAnimation; //which animation should this actor have attached to it? (like: yellow sparks, glitter, cocktail etc)
	public int specialColourPalette;
	public int walkingSpeed;

	/// <summary>
	/// A first waypoint of -1 means the actor does not walk; all five ids are handed over together.
	/// </summary>
	public int wayPointId01; //to decide along which waypoints the actors will move
	public int wayPointId02;		
	public int wayPointId03;	
	public int wayPointId04;		
	public int wayPointId05;	

	/// <summary>
	/// Each name pairs with the waypoint id of the same number.
	/// </summary>
	public string wayPointAnim01; //to decide with which animation the model walks between the waypoints
	public string wayPointAnim02;		
	public string wayPointAnim03;	
	public string wayPointAnim04;		
	public string wayPointAnim05;	
	
	/// <summary>
	/// Only when true are the three fields below copied onto the actor.
	/// </summary>
	public bool canLaterBeTalkedTo; //if you want to be able to interact with the actor later on, as you hit the space bar
	public string jsonForLaterDialogue; //which file should be loaded as interaction target?
	public string interactionWithPlayer; //what custom shit should happen on interaction
	public string dealVisionText;

	
} //class
