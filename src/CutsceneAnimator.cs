using UnityEngine;
using System;

//this is for triggering custscenes that can:
//play dialogue, maybe spawn shit, move shit along waypoints etc. (also deletes those afterwards, if the save file marks a cutscene as already played)


public class CutsceneAnimator : MonoBehaviour {

	private CutsceneManagerAndHistorian cutsceneManagerAndHistorianScript;
	private PrefabSpawner prefabSpawnerScript;
	private PanelDialogue panelDialogue;
	private BattlesceneLoader battlesceneLoaderscript;
	private Game gameloop;

	private CutsceneActionJson[] cutsceneActionJson;

	private Animator[] animator = new Animator[99]; //we need this to play animations used by different objects (set by waypoints).
	private CutsceneActorControl[] cutsceneActorControl = new CutsceneActorControl[99]; //we need this to control waypoints by the json file, and what happens on collision AFTER the waypointwalkin is over.
	private WalkerWaypoint [] walkerWaypointScript = new WalkerWaypoint [99]; //so we can play a dialogue, if thats wanted
	private InteractWithPlayer [] interactWithPlayerScript = new InteractWithPlayer [99]; //so we can play a dialogue, if thats wanted
	private bool[] actorHasFinishedMovement = new bool[99]; //for checking if a waypoint has been reached
	private int[] usedWaypoints = new int[200]; //for repositioning the camera over the course of the cutscene

	private int currentStepInCutscene; //for executing string of commands in order
	private bool cutsceneHasStarted; //to prevent chaotic behaviour if the player decides to spam the space bar
	private bool checkIfStuffWasExecutedAtEndChicken; //for checking if all done already
	private int checkAllForActionPresentActor; //we want to check for custom state: wont work well, if we got multiple actors in one cutscene

	public bool dialogueAlreadyPlayed;

	private int[] battleConfig = new int[6];
	private int actorCreationCounter = - 1;
	private int newActorsPresentStep;


	void Start () {
		//get all the possibly needed scripts
		gameloop = GameObject.Find ("WorldGameloop").GetComponent<Game> ();
		prefabSpawnerScript = GameObject.Find ("WorldGameloop").GetComponent<PrefabSpawner> ();
		cutsceneManagerAndHistorianScript = GameObject.Find ("WorldGameloop").GetComponent<CutsceneManagerAndHistorian> ();
		panelDialogue = GameObject.Find ("PanelDialogue").GetComponent<PanelDialogue> ();
		battlesceneLoaderscript = GameObject.Find ("WorldGameloop").GetComponent<BattlesceneLoader> ();
	}

	void Update () {
		
	}

	/// <summary>
	/// Strings of three characters or fewer spawn no actors, but the action data is still taken
	/// from the manager.
	/// </summary>
	public void initCutscene (string actionJson) {
		ResetShit ();
		cutsceneActionJson = cutsceneManagerAndHistorianScript.cutsceneJsonActionData;
		// Actors must be spawned before getActorControl reads their components from the spawner.
		if (actionJson.Length > 3) {
			instantiateActors ();
			getActorControl ();
		}
	}

	public void startCutscene (){
		// Once dialogue has played the cutscene cannot restart until ResetShit or
		// nextStepInitCutscene clears the flag.
		if (!dialogueAlreadyPlayed)  {//we at least N E E D the dialogue to progress driving forwards any cutscene
			cutsceneHasStarted = true;
		cutsceneNextStepAllSimultaneously (); //so we can make custom cutsceneActions fly towards the player in parallel, or to the npc they should talk to, and play the dialogue afterwards
		}
	}

	public void startDialogueOnlyCutscene (){
		if (!dialogueAlreadyPlayed) {
			cutsceneHasStarted = true;
			panelDialogue.startOrUpdateDialogue ();
		}

	}

	public void cutsceneNextStep (){ //we want actors to do, whatever we want, one after another (you move, you say something, I run towards you, you move etc )
		//obsolete, since I wanted everything simultaneously, but who knows what I need this for later on?

	}

	public void cutsceneNextStepAllSimultaneously () { //we want everything to happen at the same time (simultaneously for all actors)
		moveAndSetupAllActorsAsScripted ();
		currentStepInCutscene ++;
	}

	/// <summary>
	/// Runs every arrival action whose actor has finished walking, then folds this step's spawns
	/// into actorCreationCounter; true if any action ran.
	/// </summary>
	public bool checkAllForActionAfterMovingAndMarkDone () { //checks if a custom action should happen after reaching the waypoints -> fight, dialogue, help player?
		checkIfStuffWasExecutedAtEndChicken = false;
		for (int i = 0; i < cutsceneActionJson.Length; i ++) {
			int    currentActor  =   cutsceneActionJson [i].spawnIdActor;
			string currentAction =   cutsceneActionJson [i].actionOnArrival; //see CutsceneActionJson.cs for comments on function
			// Index taken from the json, so the walker array must already hold that actor.
			if (walkerWaypointScript[currentActor].hasReachedLastWaypoint){
				bool actionWasExecuted = checkForActionAfterMoving(currentActor, currentAction);
				if (actionWasExecuted) {
					checkIfStuffWasExecutedAtEndChicken = true;
				}//end inner if
			}//end outer if
		}//for
		updateSpawnActorCount ();
		return checkIfStuffWasExecutedAtEndChicken;
	}//func

	public bool checkForActionAfterMoving (int spawnId, string actionOnArrival){ 
		if (walkerWaypointScript[spawnId].hasReachedLastWaypoint){
			if(actionOnArrival == "nothing"){return false;} //nothing to do here, just move along please
			Debug.Log ("Cutscene Animator: Action: " + actionOnArrival + " at end of path for: Spawn " + spawnId);
			executeActionAfterMoving (spawnId, actionOnArrival);
			return true;
		}//if
		return false;
	}

	public void executeActionAfterMoving (int spawnId, string action) {
		if (action == "talk") { 
			panelDialogue.startOrUpdateDialogue();
			}//if
		if (action == "fight") {
			// Uses the ids set through setBattleConfig; if none were set, all six are id 0.
			battlesceneLoaderscript.loadEnemiesDefined(battleConfig);
			battlesceneLoaderscript.startBattle();
			}//if
		if (action == "vanish") {
			Destroy(prefabSpawnerScript.actor[spawnId].gameObject);
			gameloop.enableMainGui ();
		}//if
		if (action == "vanishAll") {
			// Goes up to and including spawnCounter, so the spawner's actor array must be at least
			// spawnCounter + 1 long.
			for (int i = 0; i < prefabSpawnerScript.spawnCounter+1; i ++) {
				if(prefabSpawnerScript.actor[i] != null){
					Destroy(prefabSpawnerScript.actor[i].gameObject);
				}
			}
			gameloop.enableMainGui ();
		}//if
		if (action == "PenceSpecial") {
			panelDialogue.startOrUpdateDialogue();

		}
		if (action == "fightBeheader") {
			// Quest 4 is marked done before the battle starts, so it counts as done even if the
			// player loses.
			GameDataCampaign.questIsDone[4] = true;
			battlesceneLoaderscript.loadEnemiesDefined(battleConfig);
			battlesceneLoaderscript.startBattle();
		}//if
	}

	/// <summary>
	/// Every actor is moved in one frame, with no waiting between them.
	/// </summary>
	public void moveAndSetupAllActorsAsScripted () { //we want everything to happen at the same time
		for (int i = 0; i < cutsceneActionJson.Length; i ++) {
			moveAndSetupActorAsScripted (i);
		}
	}

	public void moveAndSetupActorAsScripted (int spawnId) {
		// Reconfigures every actor on each call, so with n actors the config runs n times.
		configSpawns ();

		if (GameDataParty.debugThisShit == "FuckYeah") {Debug.Log ("CutsceneAnimator: moveAndSetupActorAsScripted: Current SpawnId: " + spawnId);}

		if (cutsceneActionJson [spawnId].wayPointId01 > -1) { //a -1 means no walking to waypoints
			int currentKnot01 = cutsceneActionJson [spawnId].wayPointId01;
			int currentKnot02 = cutsceneActionJson [spawnId].wayPointId02;
			int currentKnot03 = cutsceneActionJson [spawnId].wayPointId03;
			int currentKnot04 = cutsceneActionJson [spawnId].wayPointId04;
			int currentKnot05 = cutsceneActionJson [spawnId].wayPointId05;
			int[] knotNumbers = new int[5] { currentKnot01, currentKnot02, currentKnot03, currentKnot04, currentKnot05 };

			Debug.Log ("Cutscene Animator: Moving Actor: " + cutsceneActionJson [spawnId].spawnIdActor + " along waypoints: " 
				+ currentKnot01 + ", " + currentKnot02 + ", " + currentKnot03 + ", " + currentKnot04 + ", " + currentKnot05);
			walkerWaypointScript [spawnId].setWaypointsAndGo (knotNumbers); //passing the waypoints to the actor
		} else {
			Debug.Log ("Cutscene Animator: No Action found for actor: " + spawnId);
		}//if
	}//func

	/// <summary>
	/// Spawns each listed actor at its waypoint, kills the named NPC standing there if the waypoint
	/// asks for it, and marks the waypoint's saveId so it is not respawned.
	/// </summary>
	public void instantiateActors () {
		if (cutsceneManagerAndHistorianScript.cutsceneJsonActorsData.Length > 0) { 
		for (int i = 0; i < cutsceneManagerAndHistorianScript.cutsceneJsonActorsData.Length; i ++) {
				string  monsterToInstantiate =   cutsceneManagerAndHistorianScript.cutsceneJsonActorsData [i].spawnPrefabByName;
				int     spawnerNumber        =   cutsceneManagerAndHistorianScript.cutsceneJsonActorsData [i].spawnLocationId;
				// If no waypoint has the id, FindSpawnpoint returns a bare object without a
				// Waypoint and GetComponent gives null.
				Waypoint ownScript = FindSpawnpoint(spawnerNumber).GetComponent<Waypoint>(); //we get the spawnplace, so we can kill the other guys

					if (ownScript.killNpcForSpawn == true) { //we need to kill a respawning sheep?
						GameObject prefabToBeKilled = GameObject.Find(ownScript.nameNpc);
						Destroy (prefabToBeKilled);
					}
					
				int idOfCutsceneWithoutRespawn = ownScript.saveId;
				GameDataTriggerChests.wasAlreadyActivated [idOfCutsceneWithoutRespawn] = true;
				Transform spawnPosts = FindSpawnpoint(spawnerNumber).transform;
				Debug.Log ("Cutscene Animator: Spawning Actor: " + monsterToInstantiate + " at Point: " + spawnerNumber + " with Pos.: " + spawnPosts);
				prefabSpawnerScript.InstantiateActor (monsterToInstantiate, spawnPosts.position); 
				// Ends as the number of actors spawned in this step, added to actorCreationCounter
				// later.
				newActorsPresentStep = i + 1;
			}//for
		}//if
	}//func

	/// <summary>
	/// Assumes the spawner holds this cutscene's actors from index 0, which is true only for the
	/// first step.
	/// </summary>
	public void getActorControl () {
		for (int i = 0; i < cutsceneManagerAndHistorianScript.cutsceneJsonActorsData.Length;  i ++) {
			cutsceneActorControl[i] = prefabSpawnerScript.cutsceneActorControl[i];
			walkerWaypointScript[i] = prefabSpawnerScript.walkerWaypoint[i];
			interactWithPlayerScript[i] = prefabSpawnerScript.interactWithPlayerScript[i];
		}
	}

	public void configSpawns () { //for dialogues that can be activated after a cutscene by pushing the space bar
		for (int i = 0; i < cutsceneActionJson.Length; i ++) {
			if(cutsceneActionJson[i].canLaterBeTalkedTo == true){
				   string generalInteractionType1or2 = cutsceneActionJson[i].interactionWithPlayer;
			       string nameOfJsonFileWithDialogue = cutsceneActionJson[i].jsonForLaterDialogue;
			       string hintTextJsonDealVision = cutsceneActionJson[i].dealVisionText;
				interactWithPlayerScript[i].generalInteractionType = generalInteractionType1or2;
				interactWithPlayerScript[i].nameJson = nameOfJsonFileWithDialogue;
				interactWithPlayerScript[i].dealVisionHint = hintTextJsonDealVision;
				Debug.Log ("Cutscene Animator: PlayerInteraction set for Spawn: " + i);
			}
			int walkingSpeed = cutsceneActionJson[i].walkingSpeed;
			walkerWaypointScript[i].setSpeed(walkingSpeed);

		}
	}

	public void updateSpawnActorCount () {
		// The counter starts at -1, so after spawning 3 actors it is 2, the index of the last
		// spawned actor.
		actorCreationCounter += newActorsPresentStep;
		newActorsPresentStep = 0;
	}

	/// <summary>
	/// Follow-up steps append actors after the ones already spawned instead of resetting.
	/// </summary>
	public void nextStepInitCutscene (){ 
		cutsceneHasStarted = false; //to prevent chaotic behaviour if the player decides to spam the space bar
		dialogueAlreadyPlayed = false;
		cutsceneActionJson = cutsceneManagerAndHistorianScript.cutsceneJsonActionData;
		instantiateActors ();
		nextStepGetActorControl ();
	}

	public void nextStepStartCutscene () {
		if (!dialogueAlreadyPlayed)  {//we at least N E E D the dialogue to progress driving forwards any cutscene
			cutsceneHasStarted = true;
			nextStepCutsceneNextStepAllSimultaneously ();
		}
	}

	public void nextStepGetActorControl () {
		if (cutsceneManagerAndHistorianScript.cutsceneJsonActorsData.Length > 0) { 
			int actorsPresent = (cutsceneManagerAndHistorianScript.cutsceneJsonActorsData.Length);
				for (int i = 0; i < actorsPresent;  i ++) {
				// Starting at -1, the first step's 2 actors took indices 0 and 1; a second step's
				// first actor lands at 0 + 1 + 1 = 2.
				int savedActorNum = i + 1 + actorCreationCounter;
				if (GameDataParty.debugThisShit == "FuckYeah") {Debug.Log ("CutsceneAnimator: nextStepGetActorControl: Current Value: " + savedActorNum);}
				cutsceneActorControl[savedActorNum] = prefabSpawnerScript.cutsceneActorControl[savedActorNum];
				walkerWaypointScript[savedActorNum] = prefabSpawnerScript.walkerWaypoint[savedActorNum];
				interactWithPlayerScript[savedActorNum] = prefabSpawnerScript.interactWithPlayerScript[savedActorNum];
			}
		}
	}

	/// <summary>
	/// Like configSpawns but addresses actors by spawnIdActor, which must match the absolute spawn
	/// index.
	/// </summary>
	public void nextStepConfigSpawns () { //kill me now
		for (int i = 0; i < cutsceneActionJson.Length; i ++) {
			int currentActor = cutsceneActionJson [i].spawnIdActor;
			if(cutsceneActionJson[i].canLaterBeTalkedTo == true){
				   string generalInteractionType1or2 = cutsceneActionJson[i].interactionWithPlayer;
			       string nameOfJsonFileWithDialogue = cutsceneActionJson[i].jsonForLaterDialogue;
			       string hintTextJsonDealVision = cutsceneActionJson[i].dealVisionText;
				interactWithPlayerScript[currentActor].generalInteractionType = generalInteractionType1or2;
				interactWithPlayerScript[currentActor].nameJson = nameOfJsonFileWithDialogue;
				interactWithPlayerScript[currentActor].dealVisionHint = hintTextJsonDealVision;
				Debug.Log ("Cutscene Animator: PlayerInteraction set for Spawn: " + currentActor);
			}
			int walkingSpeed = cutsceneActionJson[i].walkingSpeed;
			walkerWaypointScript[currentActor].setSpeed(walkingSpeed);
			
		}
	}

	public void nextStepCutsceneNextStepAllSimultaneously () { //we want everything to happen at the same time (simultaneously for all actors)
		nextStepMoveAndSetupAllActorsAsScripted ();
		currentStepInCutscene ++;
	}

	public void nextStepMoveAndSetupAllActorsAsScripted () { //we want everything to happen at the same time
		for (int i = 0; i < cutsceneActionJson.Length; i ++) {
			// Passes an absolute index; the callee subtracts the counter again to find the json
			// entry.
			nextStepMoveAndSetupActorAsScripted (i + actorCreationCounter);
		}
	}

	public void nextStepMoveAndSetupActorAsScripted (int spawnId) {
		nextStepConfigSpawns ();
		int currentItemInJson = spawnId - actorCreationCounter;
		if (cutsceneActionJson [currentItemInJson].wayPointId01 > -1) { //a -1 means no walking to waypoints
			int currentKnot01 = cutsceneActionJson [currentItemInJson].wayPointId01;
			int currentKnot02 = cutsceneActionJson [currentItemInJson].wayPointId02;
			int currentKnot03 = cutsceneActionJson [currentItemInJson].wayPointId03;
			int currentKnot04 = cutsceneActionJson [currentItemInJson].wayPointId04;
			int currentKnot05 = cutsceneActionJson [currentItemInJson].wayPointId05;
			int[] knotNumbers = new int[5] { currentKnot01, currentKnot02, currentKnot03, currentKnot04, currentKnot05 };
			if (GameDataParty.debugThisShit == "FuckYeah") {Debug.Log ("Cutscene Animator:nextStepMoveAndSetupActorAsScripted: Moving Actor: " + cutsceneActionJson [currentItemInJson].spawnIdActor + " along waypoints: " 
				+ currentKnot01 + ", " + currentKnot02 + ", " + currentKnot03 + ", " + currentKnot04 + ", " + currentKnot05 + ", actorCreationCounter is: " + actorCreationCounter);}
			// Animations must be set before the waypoints, because setWaypointsAndGo starts the
			// walk.
			walkerWaypointScript [cutsceneActionJson [currentItemInJson].spawnIdActor].initAnimationsFromCutscene (getPresentAnimations(currentItemInJson));
			walkerWaypointScript [cutsceneActionJson [currentItemInJson].spawnIdActor].setWaypointsAndGo (knotNumbers); //passing the waypoints to the actor
		} else {
			Debug.Log ("Cutscene Animator:nextStepMoveAndSetupActorAsScripted: No Action found for actor: " + spawnId);
		}//if
	}//func

	public GameObject FindSpawnpoint (int mySpawnpointId){
		// Creates a new empty scene object only when no waypoint has the id; with duplicate ids
		// the last match wins.
		GameObject spawnWithId = null;
		GameObject[] spawnpoints = GameObject.FindGameObjectsWithTag ("waypoint");
		foreach (GameObject obj in spawnpoints){
			if (obj.GetComponent<Waypoint>().waypointId == mySpawnpointId){
				spawnWithId = obj;
			}//if
		}//forech
		if (spawnWithId == null) {
			spawnWithId = new GameObject();
		}
		return spawnWithId;
	}//func


	public void UpdateActionJson (CutsceneActionJson[] json ){
		cutsceneActionJson = json;
	}

	public int getPresentCutsceneStep () {
		return currentStepInCutscene;
	}

	public void setPresentCutsceneStep (int step) {
		currentStepInCutscene = step;
	}

	public string[] getPresentAnimations (int numberInJson) {
	  //since we had two different ways of saying 5 waypoints, the strings got different places, so I send them here to the active waypointScript via this component, from the same place as I send the waypoints 
		string[] animations = new string[5];
		animations [0] = cutsceneActionJson[numberInJson].wayPointAnim01;
		animations [1] = cutsceneActionJson[numberInJson].wayPointAnim02;
		animations [2] = cutsceneActionJson[numberInJson].wayPointAnim03;
		animations [3] = cutsceneActionJson[numberInJson].wayPointAnim04;
		animations [4] = cutsceneActionJson[numberInJson].wayPointAnim05;
		return animations;
	}

	public void setBattleConfig (int[] enemyIds) {
		battleConfig = enemyIds;
	}

	/// <summary>
	/// Clears the step state before a new cutscene; the cached script arrays keep their old
	/// entries.
	/// </summary>
	public void ResetShit (){
		currentStepInCutscene = 0;
		cutsceneHasStarted = false;
		checkIfStuffWasExecutedAtEndChicken = false;
		checkAllForActionPresentActor = 0;
		dialogueAlreadyPlayed = false;
		actorCreationCounter = -1;
		newActorsPresentStep = 0;

	}

}//class
