/*
 * Runs a turn-based battle between four party slots (0–3) and six monster slots (4–9), all kept in
 * parallel arrays indexed by slot. Start looks up the scene panels and prefab scripts, places the
 * target buttons, and calls startFirstRound. Each round, initiative is rerolled and
 * chooseNextActor picks the highest roller. A party actor gets unlocked buttons; a monster goes
 * through AiChooseMove. endMove closes each turn: it spends the actor's initiative, checks for
 * deaths and for victory or defeat, ticks the buff timers and picks the next actor. Update polls
 * two lock flags every frame to switch the buttons on or off, and runs the delayed turn end
 * started by endThisTurn.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;

/// <summary>
/// Relies on the static GameDataParty and GameDataMonsters tables for stats. Party slots map to
/// party member IDs through partyID, while monster slot 4+n reads monster index n directly.
/// </summary>
public class BattlesceneGameLoop : MonoBehaviour
{
		//party and monster data

		public int[] partyID = new int[4];
		/// <summary>
		/// Initiative for party slots 0–3 in this round. -1 means the member has acted and -10
		/// means it is dead, so neither can win the strict greater-than search in chooseNextActor
		/// against a positive roll.
		/// </summary>
		private int[] partyIni = new int[4];
		/// <summary>
		/// Initiative for monsters 0–5, which are combatant slots 4–9. Acting sets an entry to -5
		/// and dying sets it to -10.
		/// </summary>
		private int[] monsterIni = new int[6];
		/// <summary>
		/// Encodes the chosen actor. A party member is stored by its party ID, and a monster is
		/// stored as its monster index plus 20. For example, monster 2 becomes 22, so its combatant
		/// slot is 22 - 20 + 4 = 6.
		/// </summary>
		public int actorHighestIni = -5;
		public int highestIni = -5;
		/// <summary>
		/// Alive flag for each of the ten slots. The initiative roll, the target buttons, the death
		/// check and the defeat check all read it.
		/// </summary>
		public bool[] combatantNotDeadYet = new bool[10];
	/// <summary>
	/// When true, enableTargetGUI offers only the dead party slots instead of the living combatants
	/// on one side.
	/// </summary>
	private bool buttonsOnlyChooseTheDead = false;
	public string itemForUse;
	
		//Game state control
	private bool buttonsLocked = true;
	/// <summary>
	/// Update reads this flag and buttonsLocked every frame. The toggle methods flip them rather
	/// than set them, so each toggle only has the intended effect if the flag was in the expected
	/// state beforehand.
	/// </summary>
	private bool buttonsTargetLocked = true;
	/// <summary>
	/// The last actor, target and action are saved by backupActionFromLastTurn. They are replayed
	/// by resurrectTrumpAfterBrutalKill and restored by loadActionFromLastTurnWithFakeNews.
	/// </summary>
	private int lastActorSlot;
	private int lastTargetSlot;
	private int lastAction;
	public int actingPlayer = -1;
	public int selectedTargetSlot = -1;
	public int selectedAction = -1;
	/// <summary>
	/// True offers the monster slots 4–9 as targets, and false offers the party slots 0–3.
	/// disableTargetGuiParty and disableTargetGuiEnemies set it.
	/// </summary>
	private bool buttonsLockPartyTrueEnemyFalse = true;
	/// <summary>
	/// Holds the six monster IDs of the next wave while checkForDefeat loads it.
	/// </summary>
	private int[] newEnemies = new int[6];
		//save state stats and initiatives to prepare for next round
		private int[] hpLastTurn = new int[10];
		/// <summary>
		/// The hpLastTurn, mpLastTurn, initiative and alive snapshots are taken by
		/// backupStatsFromLastTurn at the start of every chooseNextActor. loadStatsFromLastTurn can
		/// therefore rewind to the moment just before the current actor's turn.
		/// </summary>
		private int[] mpLastTurn = new int[10];
		private int[] partyIniLastTurn = new int[4];
		private int[] monsterIniLastTurn = new int[6];
		private bool[] combatantNotDeadYetLastRound = new bool[10];
		public int availableTargets;

		//timed buffs array
		public int[] buffAttack = new int[10];
		public int[] buffDefense = new int[10];
		public int[] buffStrength = new int[10];
		public int[] buffWillpower = new int[10];
		public int[] buffStamina = new int[10];
		public int[] buffSpeed = new int[10];
		/// <summary>
		/// Turns remaining for the matching buff entry of each slot. A buff keeps its value until
		/// TimedBuffsSubstractRound finds the timer already at zero.
		/// </summary>
		public int[] timerBuffAttack = new int[10];
		public int[] timerBuffDefense = new int[10];
		public int[] timerBuffStrength = new int[10];
		public int[] timerBuffWillpower = new int[10];
		public int[] timerBuffStamina = new int[10];
		public int[] timerBuffSpeed= new int[10];

		//action ending turn
		public bool endingTurn = false;
		/// <summary>
		/// Countdown in seconds between endThisTurn and the endMove that Update fires. It resets to
		/// resetTurnEndsTimer each time, so every delayed turn end waits 1.5 seconds.
		/// </summary>
		private float timeBeforeTurnEnds = 1.5f;
		private float resetTurnEndsTimer = 1.5f;

	//panels
	private PanelVictory VictoryPanelScript;
	private PanelParty PartyPanelScript;
	private PanelItems PartyItemsScript;
	private PanelSpells PanelSpellsScript;
	private PanelPussyGrab panelPussyGrabScript;

		//prefabs

		public BattlesceneActorPrefabManager CombatantPrefabManager;
		private AnimationControl[] CombatantAnimationScript;

		//prefab control scripts

		private BattleCommands battleCommands;

		private GuiAnimationControl GameOverGuiAnimationControl;
		private GuiActivePlayerIcon guiActivePlayerIconScript;
		private BattlesceneTargetDefault battlesceneTargetDefaultScript;

	private BattleLoader battleLoaderScript;
	

	/// <summary>
	/// Target buttons for slots 0–9, found by the names ButtonSlotID[0] to ButtonSlotID[9]. Index
	/// 10 is never filled.
	/// </summary>
	private GameObject[] TargetButton = new GameObject[11];

	
	// Use this for initialization
	void Start ()
	{
		// Assigns the array reference rather than copying it, so partyID and
		// GameDataParty.partyIDBattle are the same array.
		partyID = GameDataParty.partyIDBattle;
		battleLoaderScript = GameObject.Find ("BattleLogic").GetComponent<BattleLoader> ();
			panelPussyGrabScript = GameObject.Find ("PanelPussyGrab").GetComponent<PanelPussyGrab> ();

		PanelSpellsScript = GameObject.Find("PanelSpells").GetComponent<PanelSpells> ();
		PartyItemsScript = GameObject.Find ("PanelItems").GetComponent<PanelItems> ();
		PartyPanelScript = GameObject.Find ("Panel_Partystats").GetComponent<PanelParty>();
		VictoryPanelScript = GameObject.Find ("PanelVictory").GetComponent<PanelVictory>();
		guiActivePlayerIconScript = GameObject.Find ("GuiActivePlayerIcon").GetComponent<GuiActivePlayerIcon>();
		battlesceneTargetDefaultScript = GameObject.Find ("BattleLogic").GetComponent<BattlesceneTargetDefault>();
		// BattleLogic carries the loader, the default target handler, the prefab manager and
		// BattleCommands. The combatants are instantiated next, and the button loop below reads
		// the manager's actorPosition entries after that.
		CombatantPrefabManager = GameObject.Find ("BattleLogic").GetComponent<BattlesceneActorPrefabManager>();
			//combatants
		CombatantPrefabManager.InstantiateCombatants ();
		CombatantPrefabManager.InstantiateFloatingText ();
		CombatantPrefabManager.InstantiateSpellEffects ();

		

		// Moves each target button onto its combatant's position, so clicking the sprite's
		// location hits the matching slot's button.
		for (int i = 0; i < 10; i++) {
			string name = "ButtonSlotID[" + i +"]";
			TargetButton[i] = GameObject.Find (name);
			TargetButton [i].transform.position = CombatantPrefabManager.actorPosition [i];
			Debug.Log ("GUI Select Target Menu positioned Target Button for Slot: " + i);
		}

		//load buff array

		for (int B = 0; B < 10; B++) {
			buffAttack[B] = 0;
			buffDefense[B] = 0;
			buffStrength[B] = 0;
			buffWillpower[B] = 0;
			buffStamina[B] = 0;
			buffSpeed[B] = 0;

			timerBuffAttack[B] = 0;
			timerBuffDefense[B] = 0;
			timerBuffStrength[B] = 0;
			timerBuffWillpower[B] = 0;
			timerBuffStamina[B] = 0;
			timerBuffSpeed[B] = 0;
		}

		// Every scene object must exist by these exact names before startFirstRound runs, because
		// the round logic uses all of these references.
		battleCommands = GameObject.Find ("BattleLogic").GetComponent<BattleCommands>();
		
		GameOverGuiAnimationControl = GameObject.Find ("GuiYouDied").GetComponent<GuiAnimationControl>();



		// Runs last so that the panels, prefabs and buttons are all ready before the first actor
		// is chosen.
		startFirstRound ();

	}
	
	// Update is called once per frame
	void Update ()
	{
		// Refreshes the party stat panel every frame. The lock flags below then drive the button
		// state, so other methods change the UI only by changing flags.
		PartyPanelScript.UpdatePartyStats ();



		// The Attack, Special and Item buttons follow buttonsLocked every frame, each time looking
		// them up by name.
		if (buttonsLocked == true) {
			disableGUI ();
		} else if (buttonsLocked == false) {
			enableGUI ();
		}

		// When locked, every target button is hidden by scaling it to zero. When unlocked, the
		// rules in enableTargetGUI decide which buttons appear.
		if (buttonsTargetLocked == true) {
			disableTargetGUI();
		} else if (buttonsTargetLocked == false) {
			enableTargetGUI();
		}
		// endThisTurn sets endingTurn. After about 1.5 seconds of frame time have been subtracted,
		// the flag clears, the timer reloads, and endMove passes the turn on.
		if (endingTurn) {
			if (timeBeforeTurnEnds > 0f) {
				timeBeforeTurnEnds -= Time.deltaTime;
			} else {
				endingTurn = false;
				timeBeforeTurnEnds = resetTurnEndsTimer;
				endMove();
			}
		}

	}

	// *******************BATTLE SCRIPTS***********************//

	void startFirstRound () //done at start of combat
	{
		// Marks everyone alive before checkForDeath, so that combatants entering with zero HP get
		// their death animation and are killed before any initiative is rolled.
		makeEveryoneAliveAtStart ();
		checkForDeath ();
		startNewRound ();
	}

	/// <summary>
	/// Rerolls initiative for the living and immediately picks the first actor of the new round.
	/// </summary>
	void startNewRound ()  //called after round is over
	{
		calculateInitiative ();
		chooseNextActor ();
	}

	/// <summary>
	/// Snapshots stats first, which is the rewind point for restartLastRoundWithFakeNews. Buttons
	/// stay locked unless a party member wins.
	/// </summary>
	void chooseNextActor ()  //resets actors with 0 ini at round end
	{
			//reset backup memory from last turn
			
			backupStatsFromLastTurn();
		buttonsLocked = true;
		highestIni = -5;
		actorHighestIni = -5;
				


		// Uses a strict greater-than, so on a tie the earlier party slot wins and party members
		// beat monsters. For example, party ini 15 and monster ini 15 gives the turn to the party
		// member.
		for (int i = 0; i < 4; i++) {      //find actor with highest initiative for combat hierarchy
			if (partyIni [i] > highestIni) {
				highestIni = partyIni [i];
				actorHighestIni = (partyID [i]);
			}
		}

		// A monster at index i is encoded as i + 20, keeping it apart from party IDs in the
		// branches below.
		for (int i = 0; i < 6; i++) {
			if (monsterIni [i] > highestIni) {
				highestIni = monsterIni [i];
				actorHighestIni = (i + 20);
			}
		}

		// Every combatant has acted (-1 or -5) or died (-10), so the round is over and a new
		// initiative roll starts the next one.
		if (highestIni <= 0) {		//new round if no one can move
			Debug.Log ("Everyones Initiative <0 Starting new round");
			startNewRound ();
		} else if (actorHighestIni >= 0 && actorHighestIni < 20) {       //assign mouvement rights in UI and activate spells etc.
			// Unlocks the command buttons and turns the party ID back into its slot number. The
			// active-player icon then marks that slot.
			buttonsLocked = false;
			for (int i = 0; i < 4; i++) {
				if (partyID [i] == actorHighestIni) {
					actingPlayer = i;
				}
			}
			guiActivePlayerIconScript.StartIconAtSlot(actingPlayer);
			Debug.Log ("Next actor is " + GameDataParty.playerName [(partyID [actingPlayer])]);
		} else if (actorHighestIni >= 20) {		//monster can move, choose automatic action
			// Monsters act immediately with no player input.
			Debug.Log ("Next actor is " + GameDataMonsters.monsterName [(actorHighestIni - 20)]);
			AiChooseMove ();
		}
	}
	/// <summary>
	/// Public end-of-turn entry. It spends the actor's initiative, settles deaths and victory or
	/// defeat, ticks the buffs, clears the selections and moves on to the next actor.
	/// </summary>
	public void endMove(){       //called after one actor is finished with his turn in the round in key functions
		
		
			// A party actor is marked with -1 and a monster with -5. Both values are at or below
			// zero, so neither can act again until the next calculateInitiative.
			if (actorHighestIni < 20) {				//make member with highest ini unable to move this round
				partyIni [actingPlayer] = -1;
				guiActivePlayerIconScript.Deactivate();
			} else if (actorHighestIni >= 20) {
				monsterIni [(actorHighestIni - 20)] = -5;
			}

		// Death runs before defeat so that a target killed by this action counts toward the
		// all-dead checks.
		checkForDeath (); 
		checkForDefeat ();
			
			
			// Buff timers tick once per actor turn, not once per full round.
			TimedBuffsSubstractRound ();
		

		// Clearing these values means the next actor starts with no leftover action or target.
		// chooseNextActor then sets them again.
		highestIni = -5;					//reset ini memories and action and target choice
		actorHighestIni = -1;
		actingPlayer = -1;
		selectedAction = -1;
		selectedTargetSlot = -1;

		chooseNextActor ();


	}


	/// <summary>
	/// Only living combatants are rerolled. Dead ones keep their -10 and can never be picked.
	/// </summary>
	void calculateInitiative ()
	{   //reroll initiative

		// One generator for all rolls: generators created in quick succession share a seed.
		System.Random randomizer = new System.Random ();
		for (int i = 0; i < 4; i++) {
			if (combatantNotDeadYet [i] == true) {
				// Next(1, 21) returns 1 to 20, so a speed of 5 gives an initiative from 6 to 25.
				int randomSpeed = randomizer.Next (1, 20 + 1);
				partyIni [i] = GameDataParty.playerSpeed [partyID [i]] + randomSpeed;
				
			}
		}
		for (int i = 0; i < 6; i++) {
			if (combatantNotDeadYet [(i + 4)] == true) {
				int randomSpeed = randomizer.Next (1, 20 + 1);
				monsterIni [i] = GameDataMonsters.monsterSpeed [i] + randomSpeed;
			}
			// These logs sit inside the monster loop, so both lines are printed six times per
			// roll.
			Debug.Log ("INI Party: " + GameDataParty.playerName [partyID [0]] + " is: " + partyIni [0] + " ; " 
				+ GameDataParty.playerName [partyID [1]] + " is: " + partyIni [1] + " ; " 
				+ GameDataParty.playerName [partyID [2]] + " is: " + partyIni [2] + " ; " 
				+ GameDataParty.playerName [partyID [3]] + " is: " + partyIni [3]);
			Debug.Log ("INI Monsters: " + GameDataMonsters.monsterName [0] + " is: " + monsterIni [0] + " ; "
				+ GameDataMonsters.monsterName [1] + " is: " + monsterIni [1] + " ; "
				+ GameDataMonsters.monsterName [2] + " is: " + monsterIni [2] + " ; "
				+ GameDataMonsters.monsterName [3] + " is: " + monsterIni [3] + " ; "
				+ GameDataMonsters.monsterName [4] + " is: " + monsterIni [4] + " ; "
				+ GameDataMonsters.monsterName [5] + " is: " + monsterIni [5]);
		}
	}

	/// <summary>
	/// Flips rather than sets. UseAttackButton and UseBackToMainMenuButton both rely on the buttons
	/// being unlocked when they are pressed.
	/// </summary>
	public void toggleDisabledGUI ()  
	{
		buttonsLocked = !buttonsLocked;
		
	}

	/// <summary>
	/// Looks the buttons up by name on every call. Update calls this or disableGUI every frame.
	/// </summary>
	private void enableGUI ()           
	{
		GameObject.Find ("Button_Attack").GetComponent<Button> ().interactable = true;
		GameObject.Find ("Button_Special").GetComponent<Button> ().interactable = true;
		GameObject.Find ("Button_Item").GetComponent<Button> ().interactable = true;
	}

	private void disableGUI ()
	{
		GameObject.Find ("Button_Attack").GetComponent<Button> ().interactable = false;
		GameObject.Find ("Button_Special").GetComponent<Button> ().interactable = false;
		GameObject.Find ("Button_Item").GetComponent<Button> ().interactable = false;
	}


		//choose target: here the acting player can choose a victim to aim at his attack, it should remain active as long as the player is about
		//to take an action. have everyone available targets and then have the attacking player exclude them for special attacks by another function

	public void toggleDisabledTargetGUI ()
	{
		// Flips the target lock. UseAttackButton opens the targets this way, and
		// EnterTargetManually closes them again.
		buttonsTargetLocked = !buttonsTargetLocked;
	}

	void updateAvailableTargetButtons ()
	{
		Debug.Log ("TODO: Make Update for Target Buttons available");
	}

	/// <summary>
	/// Only ever turns buttons on and scales them to full size. Hiding them is left to
	/// disableTargetGUI, which runs while buttonsTargetLocked is true.
	/// </summary>
	public void enableTargetGUI ()
	{
		if (buttonsOnlyChooseTheDead == false) {

						// Enemy-targeting mode offers only living monsters, in slots 4–9.
						if (buttonsLockPartyTrueEnemyFalse == true) {
								for (int i = 4; i < 10; i++) {
										if (combatantNotDeadYet [i] == true) {
												(TargetButton [i].GetComponent<Button> ()).interactable = true;
												(TargetButton [i].GetComponent<RectTransform> ()).localScale = new Vector3 (1, 1, 1);
										}
								}
						}

						// Party-targeting mode offers only living party members, in slots 0–3.
						if (buttonsLockPartyTrueEnemyFalse == false) {
								for (int i = 0; i < 4; i++) {
										if (combatantNotDeadYet [i] == true) {
												(TargetButton [i].GetComponent<Button> ()).interactable = true;
												(TargetButton [i].GetComponent<RectTransform> ()).localScale = new Vector3 (1, 1, 1);
										}
								}
						}
				} else {
			for (int i = 0; i < 4; i++) {
				// Dead mode offers only fallen party members whose party ID is not 10.
				if (combatantNotDeadYet [i] == false && GameDataParty.partyIDBattle[i] != 10) {
					(TargetButton [i].GetComponent<Button> ()).interactable = true;
					(TargetButton [i].GetComponent<RectTransform> ()).localScale = new Vector3 (1, 1, 1);
				}
			}
		}
	}

	/// <summary>
	/// Disables and scales every target button to zero, so none can be seen or clicked.
	/// </summary>
	void disableTargetGUI ()
	{
		for (int i = 0; i < 10; i++) {
			(TargetButton [i].GetComponent<Button> ()).interactable = false;
			(TargetButton [i].GetComponent<RectTransform> ()).localScale = new Vector3 (0, 0, 0);
		}
	}

		/// <summary>
		/// Switches target selection to party slots. UseItemButton uses it.
		/// </summary>
		public void disableTargetGuiEnemies ()
		{
				buttonsLockPartyTrueEnemyFalse = false;
		}

		public void disableTargetGuiParty ()
		{
				buttonsLockPartyTrueEnemyFalse = true;
		}

		public void TargetGuiChooseLiving ()
		{
				buttonsOnlyChooseTheDead = false;
		}

		public void TargetGuiChooseDead ()
		{
		buttonsOnlyChooseTheDead = true;
		}

		/// <summary>
		/// Replaces whatever click handlers the buttons had with the matching customAction entry
		/// from BattlesceneTargetDefault for each slot.
		/// </summary>
		public void TargetButtonsSetToDefault ()
		{
		for (int i = 0; i<10; i++) {
			(TargetButton [i].GetComponent<Button> ()).onClick.RemoveAllListeners ();
			(TargetButton [i].GetComponent<Button> ()).onClick.AddListener (battlesceneTargetDefaultScript.customAction[i]);
			Debug.Log ("GameLoop: Targatebuttons have default functions");
		}
		}

	/// <summary>
	/// Only the actor's animation is forced, using the action number as the animation number. The
	/// target is not used here.
	/// </summary>
	public void AnimationActorTargetAndAction (int actorSlot, int action, int targetSlot)
	{
		CombatantPrefabManager.animationControlScript[actorSlot].AnimationForceNumber(action);
	}

	/// <summary>
	/// Plays animation 2 on the slot passed as actorSlot. The action and targetSlot arguments are
	/// not used.
	/// </summary>
	public void hitTargetWithEffect (int actorSlot, int action, int targetSlot) 
	{
		CombatantPrefabManager.animationControlScript[actorSlot].AnimationForceNumber(2);
	}

		/// <summary>
		/// Maps action 0, 1 and 2 to the three named effects played on the target slot. Any other
		/// value plays nothing.
		/// </summary>
		public void AnimationTargetEffect (int action, int targetSlot)
		{
				if (action == 0) {
			CombatantPrefabManager.animationTargetEffectsControlScript[targetSlot].CastEffectOnTargetByName("Bloodsplash");
				}
				
				if (action == 1) {
			CombatantPrefabManager.animationTargetEffectsControlScript[targetSlot].CastEffectOnTargetByName("ReadNewspaper0");
				}

				if (action == 2) {
			CombatantPrefabManager.animationTargetEffectsControlScript[targetSlot].CastEffectOnTargetByName("RainbowShield0");
				}
		}

	public void CastAnimationBloodSplash(int targetSlot) {
		CombatantPrefabManager.animationTargetEffectsControlScript[targetSlot].CastEffectOnTargetByName("Bloodsplash");
	}

	public void CastAnimationReadNewspaper0(int targetSlot) {
		CombatantPrefabManager.animationTargetEffectsControlScript[targetSlot].CastEffectOnTargetByName("ReadNewspaper0");
	}

	public void CastAnimationRainbowShield0(int targetSlot) {
		CombatantPrefabManager.animationTargetEffectsControlScript[targetSlot].CastEffectOnTargetByName("RainbowShield0");
	}

		/// <summary>
		/// All four branches reduce to the target's side. A target below 4 animates slots 0–3, and
		/// a target at 4 or above animates slots 4–9, whichever side the actor is on.
		/// </summary>
		public void hitGroupWithEffect (int actorSlot, int action, int targetSlot) //for items which hit multiple targets
		{
			if (actorSlot < 4 && targetSlot >= 4) {
				for (int B = 4; B < 10; B++) {
					hitTargetWithEffect (B, action, targetSlot);
				}
			}
		
			if (actorSlot < 4 && targetSlot < 4) {
				for (int B = 0; B < 4; B++) {
					hitTargetWithEffect (B, action, targetSlot);
				}
			}
		
			if (actorSlot >= 4 && targetSlot < 4) {
				for (int B = 0; B < 4; B++) {
					hitTargetWithEffect (B, action, targetSlot);
				}
			}
		
			if (actorSlot >= 4 && targetSlot >= 4) {
				for (int B = 4; B < 10; B++) {
					hitTargetWithEffect (B, action, targetSlot);
				}
			}
		}

	public void PlayerExecuteAction ()
	{

			// x is the acting party slot. For a monster turn it stays at -1.
			int x = -1;

			if(  actorHighestIni < 20  ) {
				x = actingPlayer;
			}

			// Saves the actor, target and action before the animation plays, so that a later
			// rewind can replay this exact move.
			backupActionFromLastTurn();
			//slot, animnumber, target

			if (selectedAction == 1) {
				Debug.Log (GameDataParty.playerName [partyID [x]] + " in Slot " + x + " chose action No. " + selectedAction);
				AnimationActorTargetAndAction (x, 1, selectedTargetSlot);
			}


			// Action 3 plays animation 4, while actions 1 and 5 play the animation with their own
			// number.
			if (selectedAction == 3) {
				Debug.Log (GameDataParty.playerName [partyID [x]] + " in Slot " + x + " chose action No. " + selectedAction);
				AnimationActorTargetAndAction (x, 4, selectedTargetSlot);
			}



			if (selectedAction == 5) {
				Debug.Log (GameDataParty.playerName [partyID [x]] + " in Slot " + x + " chose action No. " + selectedAction);
				AnimationActorTargetAndAction (x, 5, selectedTargetSlot);
			}

			// Any other action number only logs and plays nothing.
			if (selectedAction != 1 && selectedAction != 3 && selectedAction != 5) {
				Debug.Log ("PlayerExecuteAction: No action selected with number: " + selectedAction);
			}
		}

	public void setItemUsed (string itemThatWillBeUsedInBattleBrah)
	{
		itemForUse = itemThatWillBeUsedInBattleBrah;
	}

	private void AiChooseMove ()

	{
				// Turns the encoded actor back into its monster index and its combatant slot. For
				// example, 21 gives monster 1 in slot 5.
				int combatantSlot = actorHighestIni - 20 + 4;
				int monsterSlot = actorHighestIni - 20;

				// Monsters flagged as stupid pick a random target and action. The others ask their
				// enemyAi for a strategic pair of target and action.
				if (GameDataMonsters.monsterIsStupid [(monsterSlot)] == true) {
						int target = CombatantPrefabManager.enemyAi [combatantSlot].chooseRandomTarget ();
						int action = CombatantPrefabManager.enemyAi [combatantSlot].chooseRandomAction (monsterSlot);
						
						actingPlayer = combatantSlot;
						selectedTargetSlot = target;
			// In this branch selectedAction is not assigned first, so the backup stores its
			// current value.
			backupActionFromLastTurn();
						AiExecuteAction (target, action);

				} else {

						// actStrategically returns a two-element array: index 0 is the target and
						// index 1 is the action.
						int[] returnedActorAction = new int[2];
						returnedActorAction = CombatantPrefabManager.enemyAi [combatantSlot].actStrategically (actorHighestIni - 20);

						int target = returnedActorAction [0];
						int action = returnedActorAction [1];
		
			
						actingPlayer = combatantSlot;
						selectedTargetSlot = target;
						selectedAction = action;
			backupActionFromLastTurn();
						AiExecuteAction (target, action);
		
			
				}
		}

	public void AiExecuteAction (int target, int action)
	{
				int combatantSlot = actorHighestIni - 20 + 4;
				int monsterSlot = actorHighestIni - 20;

				if (action == 1) {
						AnimationActorTargetAndAction (combatantSlot, 1, target);
				}
				
				if (action == 5) {
						// Actions 5, 6 and 7 all check the monster's MP against its spell 0 cost.
						// If the MP falls short, the monster falls back to a plain attack
						// animation (1). Any other action plays nothing.
						if (GameDataMonsters.monsterCurrentMP [monsterSlot] >= GameDataMonsters.monsterCostSpell0 [monsterSlot]) {
								AnimationActorTargetAndAction (combatantSlot, action, target);
						} else {
								AnimationActorTargetAndAction (combatantSlot, 1, target);
						}
				}

		if (action == 6) {
						if (GameDataMonsters.monsterCurrentMP [monsterSlot] >= GameDataMonsters.monsterCostSpell0 [monsterSlot]) {
								AnimationActorTargetAndAction (combatantSlot, action, target);
						} else {
								AnimationActorTargetAndAction (combatantSlot, 1, target);
						}
				}

		if (action == 7) {
						if (GameDataMonsters.monsterCurrentMP [monsterSlot] >= GameDataMonsters.monsterCostSpell0 [monsterSlot]) {
								AnimationActorTargetAndAction (combatantSlot, action, target);
						} else {
								AnimationActorTargetAndAction (combatantSlot, 1, target);
						}
				}
		}

	/// <summary>
	/// Target buttons call this. It records the target, hides the targets again and plays the
	/// chosen action.
	/// </summary>
	public void EnterTargetManually (int targetSlot)
	{
		selectedTargetSlot = targetSlot;
		toggleDisabledTargetGUI ();
		PlayerExecuteAction ();
		Debug.Log("Entered Targetslot: " + selectedTargetSlot + " Action is " + selectedAction);
	}

	/// <summary>
	/// Sets the attack action, aims at monsters, shows the target buttons and locks the command
	/// buttons. This order relies on both toggles starting in their open and closed states.
	/// </summary>
	public void UseAttackButton ()
	{
		selectedAction = 1;
		disableTargetGuiParty ();
		toggleDisabledTargetGUI ();
		toggleDisabledGUI ();
	}
	
	/// <summary>
	/// Aims at party slots and opens the item panel. The target buttons stay hidden here until
	/// toggled.
	/// </summary>
	public void UseItemButton ()
	{
		selectedAction = 3;
		disableTargetGuiEnemies ();
		toggleDisabledGUI ();
		PartyItemsScript.LoadItems ();
	}
	
	/// <summary>
	/// Locks the command buttons and shows the spell panel. The spell action is set later through
	/// SetAction.
	/// </summary>
	public void UseMagicButton ()
	{
		toggleDisabledGUI ();
		PanelSpellsScript.SwitchPanelOn ();
	}
	
	/// <summary>
	/// Clears the chosen action, flips the command lock back and closes both panels.
	/// </summary>
	public void UseBackToMainMenuButton ()
	{
		selectedAction = -1;
		toggleDisabledGUI ();
		PartyItemsScript.SwitchPanelOff ();
		PanelSpellsScript.SwitchPanelOff ();
	}

	public void SetAction (int action)
	{
		selectedAction = action;
	}
	
	public void UseBackToWorldmapButton ()
	{
		VictoryPanelScript.backToWorldScene ();
	}

	
	/// <summary>
	/// Party members and monsters that use the animation named SicklyShadow start the battle dead.
	/// Everyone else is marked alive.
	/// </summary>
	private void makeEveryoneAliveAtStart ()
	{
		
		for (int i=0; i<10; i++) {

			if (i < 4) {

				if (GameDataParty.playerAnimation [partyID [i]] == "SicklyShadow") {
					kill (i);
				} else {
					combatantNotDeadYet [i] = true;
				}

			}

			if (i >= 4) {

				if (GameDataMonsters.monsterAnimation [i - 4] == "SicklyShadow") {
					kill (i);
				} else {
					combatantNotDeadYet [i] = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Only starts the delay. Update calls endMove once the countdown has run out.
	/// </summary>
	public void endThisTurn ()
	{
				endingTurn = true;
		}
	
	/// <summary>
	/// Timers above zero count down. A timer at zero clears its buff, so a timer of 2 keeps the
	/// buff through two turns and removes it on the third.
	/// </summary>
	public void TimedBuffsSubstractRound ()       //every time one actor has completed its move 
	{
		for (int B = 0; B<10; B++) {
			// The same count-down-or-clear rule applies to all six buff types for each of the ten
			// slots.
			if (timerBuffAttack [B] > 0) {
				timerBuffAttack [B] = timerBuffAttack [B] - 1;
			} else {
				buffAttack [B] = 0;
			}
			if (timerBuffDefense [B] > 0) {
				timerBuffDefense [B] = timerBuffDefense [B] - 1;
			} else {
				buffDefense [B] = 0;
			}
			if (timerBuffStrength [B] > 0) {
				timerBuffStrength [B] = timerBuffStrength [B] - 1;
			} else {
				buffStrength [B] = 0;
			}
			if (timerBuffWillpower [B] > 0) {
				timerBuffWillpower [B] = timerBuffWillpower [B] - 1;
			} else {
				buffWillpower [B] = 0;
			}
			if (timerBuffStamina [B] > 0) {
				timerBuffStamina [B] = timerBuffStamina [B] - 1;
			} else {
				buffStamina [B] = 0;
			}
			if (timerBuffSpeed [B] > 0) {
				timerBuffSpeed [B] = timerBuffSpeed [B] - 1;
			} else {
				buffSpeed [B] = 0;
			}
		}
	}

	/// <summary>
	/// Marks the slot dead and sets its initiative to -10 so it cannot act. Party members also drop
	/// to 0 HP.
	/// </summary>
	public void kill (int slot)
	{
		combatantNotDeadYet [slot] = false;
		if (slot < 4) {
						partyIni [slot] = -10;
						GameDataParty.playerCurrentHP [partyID [slot]] = 0;
						// This one named party member spends one MP each time it is killed while
						// it has MP left.
						if (GameDataParty.playerName [partyID [slot]] == "Trump" && GameDataParty.playerCurrentMP [partyID [slot]] > 0) {
								GameDataParty.playerCurrentMP [partyID [slot]]--;
						}
				}
				
				if (slot >= 4) {
						monsterIni [slot - 4] = -10;
				}		
				
				Debug.Log ("Killed in slot " + slot + " was " + CombatantPrefabManager.actor [slot].name + " Its new Ini was set to -1");
		}

	/// <summary>
	/// The same as kill, except that when the named member has MP, its resurrection sequence plays.
	/// Otherwise the turn ends after the delay.
	/// </summary>
	public void brutalKill (int slot)
	{
		combatantNotDeadYet [slot] = false;
		if (slot < 4) {
			partyIni [slot] = -10;
			GameDataParty.playerCurrentHP [partyID [slot]] = 0;
			if (GameDataParty.playerName [partyID [slot]] == "Trump" && GameDataParty.playerCurrentMP [partyID [slot]] > 0) {
				GameDataParty.playerCurrentMP [partyID [slot]]--;
				resurrectTrumpAfterBrutalKill ();				
			} else {
				endThisTurn();
			}
		}
		
		if (slot >= 4) {
			monsterIni [slot - 4] = -10;
		}		
		
		Debug.Log ("Killed in slot " + slot + " was " + CombatantPrefabManager.actor [slot].name + " Its new Ini was set to -1");
	}


	/// <summary>
	/// Plays animation 14 on slot 0, then replays the last saved action.
	/// </summary>
	private void resurrectTrumpAfterBrutalKill () {
		AnimationActorTargetAndAction(0, 14, 0);
		AnimationActorTargetAndAction (lastActorSlot, lastAction, lastTargetSlot);
	}

	/// <summary>
	/// Rewinds HP, MP, initiative and alive flags to the snapshot from the start of this turn, then
	/// makes the last actor act again with an action from actionFakeNews.
	/// </summary>
	public void restartLastRoundWithFakeNews() {
		loadStatsFromLastTurn ();
		loadActionFromLastTurnWithFakeNews ();

	}
	
	/// <summary>
	/// Kills any living combatant at or below zero HP and plays animation 3 on it. Party HP is read
	/// through partyID, and monster HP by slot minus 4.
	/// </summary>
	private void checkForDeath ()
	{
		int playerID;
		
		for (int B = 0; B < 10; B++) {       //checks the data and kills living targets which are at 0 HP
			
			if (combatantNotDeadYet [B] == true) {
				
				if (B < 4) {
					playerID = partyID [B];
					if (GameDataParty.playerCurrentHP [playerID] <= 0) {
						AnimationActorTargetAndAction (B, 3, 0);
						kill (B);
					}
				}
				
				if (B >= 4) {
					playerID = (B - 4);
					if (GameDataMonsters.monsterCurrentHP [playerID] <= 0) {
						AnimationActorTargetAndAction (B, 3, 0);
						kill (B);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Party defeat is checked first, so if both sides are dead at once the battle ends as a loss.
	/// </summary>
	private void checkForDefeat ()
	{
		bool BattlesceneAllPlayersDead = true;
		bool allMonstersDead = true;
		
		for (int e = 0; e < 10; e++) {     //Check for noone in the party being alive, same with monsters
			
			if (e < 4) {
				if (combatantNotDeadYet [e] == true) {
					BattlesceneAllPlayersDead = false;
				}
			}

			if (e >= 4) {
				if (combatantNotDeadYet [e] == true) {
					allMonstersDead = false;
				}
			}
			
		}
		
		// Plays the death animation, and the coroutine loads MainMenu six seconds later.
		if (BattlesceneAllPlayersDead == true) {
			GameOverGuiAnimationControl.StartAnimation ();
			StartCoroutine (GameOverBitch ());
		} else if (BattlesceneAllPlayersDead == false && allMonstersDead == true) {

			// A standard battle shows the victory screen. Specific battle names instead get a
			// panel or a sequence of enemy waves.
			if (GameDataMonsters.winningEndsBattle == true) {
				VictoryPanelScript.GetEndscreenStats();
			} else if (GameDataMonsters.battleName == "FightMerkel") {
				toggleDisabledGUI();
				panelPussyGrabScript.SwitchPanelOn();

			} else if (GameDataMonsters.battleName == "FightObama") {
				// Keeps loading new waves until presentRound reaches numberOfRounds - 1. For
				// example, with 3 waves, rounds 0 and 1 each load a next wave and round 2 shows
				// the victory screen.
				if (GameDataMonsters.presentRound < (GameDataMonsters.numberOfRounds - 1)) {

					GameDataMonsters.presentRound += 1;

					battleLoaderScript.loadSpecialEnemyJson ();

					// Each wave takes six entries in enemyJsonData. With presentRound at 1,
					// entries 6 to 11 are read.
					int enemiesAlreadyFought = (GameDataMonsters.presentRound) * 6;

					for (int i = 0; i < 6; i++) {
						newEnemies [i] = battleLoaderScript.enemyJsonData [i + enemiesAlreadyFought].monsterID;
					}
					Debug.Log ("GameLoop: Next Round: Enemies: " + newEnemies [0] + ", " + newEnemies [1] + ", " + newEnemies [2] + ", " + newEnemies [3] + ", " + newEnemies [4] + ", " + newEnemies [5] + "; Enemies already fought: " + enemiesAlreadyFought);

					battleLoaderScript.loadEnemiesDefined (newEnemies);
					battleLoaderScript.startBattle ();

				} else {
					VictoryPanelScript.GetEndscreenStats();
				}
			} else {
				Debug.Log("GameLoop: No Endscreen on win but no case defined, fuck you!");
			}

		}

	}

	/// <summary>
	/// Waits six seconds so the death animation can play before the main menu loads.
	/// </summary>
	private IEnumerator GameOverBitch ()
		{
				yield return new WaitForSeconds (6);
				Application.LoadLevel ("MainMenu");
		}

	public void PlayerWin ()
		{
				VictoryPanelScript.GetEndscreenStats ();
		}


	/// <summary>
	/// Slots 0–3 read the party tables through partyID, and slots 4–9 read the monster tables at
	/// slot minus 4.
	/// </summary>
	public void backupStatsFromLastTurn () {
		for (int a = 0; a < 10; a++) {
			if (a<4) {
				hpLastTurn[a] = GameDataParty.playerCurrentHP[partyID[a]];
				mpLastTurn[a] = GameDataParty.playerCurrentMP[partyID[a]];
				partyIniLastTurn[a] = partyIni[a];
				combatantNotDeadYetLastRound[a] = combatantNotDeadYet[a];
			} else {
				hpLastTurn[a] = GameDataMonsters.monsterCurrentHP[(a-4)];
				mpLastTurn[a] = GameDataMonsters.monsterCurrentMP[(a-4)];
				monsterIniLastTurn[(a-4)] = monsterIni[(a-4)];
				combatantNotDeadYetLastRound[a] = combatantNotDeadYet[a];
			}

		}
	}
	
	/// <summary>
	/// Writes the snapshot back into the live tables using the same slot mapping as the backup.
	/// </summary>
	public void loadStatsFromLastTurn () {
		for (int a = 0; a < 10; a++) {			//write lat round stats back to live round list
			if (a<4) {
				GameDataParty.playerCurrentHP[partyID[a]] = hpLastTurn[a];
				GameDataParty.playerCurrentMP[partyID[a]] = mpLastTurn[a];
				partyIni[a] = partyIniLastTurn[a];
				combatantNotDeadYet[a] = combatantNotDeadYetLastRound[a];
			} else {
				GameDataMonsters.monsterCurrentHP[(a-4)] = hpLastTurn[a];
				GameDataMonsters.monsterCurrentMP[(a-4)] = mpLastTurn[a];
				monsterIni[(a-4)] = monsterIniLastTurn[(a-4)];
				combatantNotDeadYet[a] = combatantNotDeadYetLastRound[a];
			}
			
		}

	}
	
	/// <summary>
	/// Records the acting slot, the target and the action so they can be replayed or rewound.
	/// </summary>
	public void backupActionFromLastTurn () {

		lastActorSlot = actingPlayer;
		lastTargetSlot = selectedTargetSlot;
		lastAction = selectedAction;
	}
	
	/// <summary>
	/// Restores the last actor, then replaces the restored target and action with the pair from
	/// that slot's actionFakeNews (target at index 0, action at index 1) and plays it.
	/// </summary>
	public void loadActionFromLastTurnWithFakeNews () {
		actingPlayer = lastActorSlot;
		
		selectedTargetSlot = lastTargetSlot;
		
		selectedAction = lastAction;
		int[] fakeNewsActorAction = new int[2];
		
		// The enemyAi entry is indexed by the restored combatant slot.
		fakeNewsActorAction = CombatantPrefabManager.enemyAi [actingPlayer].actionFakeNews ();
		
		selectedTargetSlot = fakeNewsActorAction[0];
		selectedAction = fakeNewsActorAction[1];
		
		AnimationActorTargetAndAction (actingPlayer, selectedAction, selectedTargetSlot);
	}

	public void CheckSpecialBattle() {

	}

	/// <summary>
	/// The attack value is the actor's attack plus a random bonus. The damage is that total minus
	/// the monster's defense, and the monster's HP is reduced by it.
	/// </summary>
	public void playerAttack (int monstertarget)
		{

				System.Random randomizer = new System.Random ();
				// actorHighestIni is used directly as the party table index here.
				int levelModifier = GameDataParty.playerLevel [actorHighestIni];
				levelModifier = levelModifier * 3;
				// Next excludes the upper bound, so level 2 gives a modifier of 6 and a bonus from
				// 1 to 5.
				int randomAttack = randomizer.Next (1, levelModifier);
				int totalAttack = GameDataParty.playerAttack [actorHighestIni] + randomAttack;
				// The target's defense is subtracted from the total attack to get the damage, never
				// below zero.
				int totalDamage = totalAttack - GameDataMonsters.monsterDefense [monstertarget];
				// For example, an attack of 13 against a defense of 15 gives -2, which is clamped
				// to 0 so the hit can never heal.
				if (totalDamage < 0)
					totalDamage = 0;
				GameDataMonsters.monsterCurrentHP [monstertarget] = GameDataMonsters.monsterCurrentHP [monstertarget] - totalDamage;
				Debug.Log (GameDataMonsters.monsterName [monstertarget] + " took " + totalDamage + " damage after attack with strength " + totalAttack);

				toggleDisabledGUI ();
				endMove ();
		}

	public void playerCastSpell ()
		{
				disableGUI ();
				endMove ();
		}

	public void playerUseItem ()
		{
				disableGUI ();
				endMove ();
		}

	public void playerRunAway ()
		{
				disableGUI ();
				endMove ();
		}

	/// <summary>
	/// Uses the same formula as playerAttack, with a fixed random range and the monster's attack
	/// taken from the encoded actor.
	/// </summary>
	public void monsterAttack (int playerTarget)
		{
				System.Random randomizer = new System.Random ();
				// Next(1, 20) gives 1 to 19.
				int randomAttack = randomizer.Next (1, 20);
				int totalAttack = GameDataMonsters.monsterAttack [(actorHighestIni - 20)] + randomAttack;
				int totalDamage = totalAttack - GameDataParty.playerDefense [playerTarget];
				if (totalDamage < 0)
					totalDamage = 0;
				GameDataParty.playerCurrentHP [playerTarget] = GameDataParty.playerCurrentHP [playerTarget] - totalDamage;
				Debug.Log (GameDataParty.playerName [playerTarget] + " took " + totalDamage + " damage after attack with strength " + totalAttack);
				endMove ();
		}

	/// <summary>
	/// Ends the turn without any effect of its own, as do monsterUseItem and monsterRunAway.
	/// </summary>
	public void monsterCastSpell ()
		{
				endMove ();
		}

	public void monsterUseItem ()
		{
				endMove ();
		}

	public void monsterRunAway ()
		{
				endMove ();
		}


	/// <summary>
	/// Logs each party slot's member name and current initiative for debugging.
	/// </summary>
	public void LogShit_Party_Ini ()
		{
				for (int i = 0; i < 4; i++) {
						Debug.Log ("In Slot " + i + " is " + GameDataParty.playerName [partyID [i]] + " with Ini " + partyIni [i]);
				}
		}

	public void LogShit_Monsters_Ini ()
		{
				for (int i = 4; i < 10; i++) {
						int x = i - 4;
						Debug.Log ("In Slot " + i + " is " + GameDataMonsters.monsterName [x] + " with Ini " + monsterIni [x]);
				}
		}
}
