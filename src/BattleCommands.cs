/*
 * Carries out battle actions: it reads the current actor, target and item from the game loop,
 * changes the static party and monster stat arrays, shows floating numbers through the prefab
 * manager, and usually ends the turn on the game loop. Slots 0 to 3 hold party members, whose
 * stats are found through GameDataParty.partyIDBattle, and slots from 4 upward hold monsters,
 * whose stats sit at slot minus 4. Most parameterless actions first call getActionFromGameloop to
 * refresh the cached actorSlot, targetSlot and itemName, while heal, restoreMp and revive take
 * their slots as arguments. Start must run before any action, because it resolves the scene
 * objects every method uses.
 */
using UnityEngine;

public class BattleCommands : MonoBehaviour {

	BattlesceneGameLoop gameLoop;
	BattlesceneActorPrefabManager prefabManager;

	PanelInfo panelInfoScript;
	PanelDialogueBattle panelDialogueBattleScript;

	/// <summary>
	/// Cached copies of the game loop's acting slot, chosen target slot and selected item. They
	/// keep old values until getActionFromGameloop runs again.
	/// </summary>
	int actorSlot;
	int targetSlot;
	string itemName;

	/// <summary>
	/// Finds BattleLogic, Panel_Infotext and PanelDialogue by name. If any of them is missing,
	/// GameObject.Find returns null and the GetComponent call on it throws.
	/// </summary>
	void Start (){
		gameLoop = GameObject.Find ("BattleLogic").GetComponent<BattlesceneGameLoop> ();
		prefabManager = GameObject.Find ("BattleLogic").GetComponent<BattlesceneActorPrefabManager> ();
		panelInfoScript = GameObject.Find ("Panel_Infotext").GetComponent<PanelInfo> ();
		panelDialogueBattleScript = GameObject.Find ("PanelDialogue").GetComponent<PanelDialogueBattle> ();
	}

	/// <summary>
	/// The branch depends on whether the actor is a party member (slot below 4) or a monster. The
	/// party branch needs a monster target (slot 4 or more) and the monster branch needs a party
	/// target (slot 0 to 3), since each indexes the other side's arrays.
	/// </summary>
	public void Attack(){

		getActionFromGameloop();

		System.Random rnd = new System.Random ();


		if (actorSlot < 4) {
	

			// The roll runs from 1 up to level*3 minus 1, because Random.Next excludes its upper
			// bound; level 2 gives 1 to 5. A level of 0 makes the bound 0, which is below the
			// minimum, and Next throws.
			int rnd1 = rnd.Next (1, (GameDataParty.playerLevel [GameDataParty.partyIDBattle [actorSlot]])*3);
			// Example: attack 10, attack buff 2, roll 3, monster defense 6 and defense buff 1 give
			// 10+2+3-6-1 = 8. Monster defense is read at targetSlot-4, but the defense buff is
			// read at targetSlot because buff arrays are indexed by battlefield slot.
			int damage = GameDataParty.playerAttack [GameDataParty.partyIDBattle [actorSlot]] + gameLoop.buffAttack[actorSlot] + rnd1 - GameDataMonsters.monsterDefense [targetSlot - 4] - gameLoop.buffDefense[targetSlot];
			// Flooring at zero keeps a strong defense from turning the subtraction below into
			// added HP.
			if (damage < 0)
				damage = 0;

			GameDataMonsters.monsterCurrentHP [targetSlot - 4] -= damage;

			Debug.Log (GameDataMonsters.monsterName[targetSlot - 4] + " took " + damage + " damage");

			displayDamage (targetSlot, damage);

			gameLoop.endThisTurn ();
			Debug.Log ("Turn ending of actor: " + GameDataParty.playerName [GameDataParty.partyIDBattle [actorSlot]]);

		} else {

			// Half the monster's attack, using integer division: attack 9 gives 4, so the roll is
			// 1 to 3. With attack 2 the bound is 1 and Next returns 1. With attack 0 or 1 the
			// bound becomes 0 and Next throws.
			int rndstrength = GameDataMonsters.monsterAttack[actorSlot - 4] / 2; // basics only add up to half of innate attack
			int rnd1 = rnd.Next (1, rndstrength);

			int preDamage = GameDataMonsters.monsterAttack [actorSlot - 4] + gameLoop.buffAttack[actorSlot] + rnd1;
			// Example: attack 9, buff 0 and roll 2 give preDamage 11. Player defense 5 plus
			// defense buff 0 leaves 6 damage.
			int damage = preDamage - GameDataParty.playerDefense [GameDataParty.partyIDBattle [targetSlot]] - gameLoop.buffDefense[targetSlot];
			if (damage < 0)
				damage = 0;

			GameDataParty.playerCurrentHP [GameDataParty.partyIDBattle [targetSlot]] -= damage;
			Debug.Log (GameDataParty.playerName[GameDataParty.partyIDBattle [targetSlot]] + " took " + damage + " damage");


			displayDamage (targetSlot, damage);
			
			gameLoop.endThisTurn ();
			Debug.Log ("Turn ending of actor: " + GameDataMonsters.monsterName[actorSlot - 4]);
		}

	}
	

	/// <summary>
	/// Adds hpHealed to the target's current HP and clamps the result to max HP. The slot
	/// parameters shadow the cached fields. Only the monster branch ends the turn, so party healing
	/// relies on the caller to end it, as useItem and healParty do.
	/// </summary>
	public void heal (int actorSlot, int targetSlot, int hpHealed){
	
			
			if (targetSlot < 4) {
		// Example: 70 HP out of a max of 80, plus 20, becomes 90, and the clamp below then sets it
		// to 80.
		GameDataParty.playerCurrentHP [GameDataParty.partyIDBattle [targetSlot]] = GameDataParty.playerCurrentHP [GameDataParty.partyIDBattle [targetSlot]] + hpHealed;

				if (GameDataParty.playerCurrentHP [GameDataParty.partyIDBattle [targetSlot]] > GameDataParty.playerMaxHP [GameDataParty.partyIDBattle [targetSlot]]) {
					GameDataParty.playerCurrentHP [GameDataParty.partyIDBattle [targetSlot]] = GameDataParty.playerMaxHP [GameDataParty.partyIDBattle [targetSlot]];
				}

				// Shows the full hpHealed amount, not the amount actually gained after the clamp.
				prefabManager.floatingTextControlScript [targetSlot].SetGreenTextAndDisplay (hpHealed + "");
				Debug.Log (GameDataParty.playerName [GameDataParty.partyIDBattle [targetSlot]] + " regained " + hpHealed + " HP");
				Debug.Log ("Turn ending of actor: " + GameDataParty.playerName [GameDataParty.partyIDBattle [targetSlot]]);

			}
			else {
				// Monster
				GameDataMonsters.monsterCurrentHP [targetSlot - 4] = GameDataMonsters.monsterCurrentHP [targetSlot - 4] + hpHealed;
				
				if (GameDataMonsters.monsterCurrentHP [targetSlot - 4] > GameDataMonsters.monsterMaxHP [targetSlot - 4]) {
					GameDataMonsters.monsterCurrentHP [targetSlot - 4] = GameDataMonsters.monsterMaxHP [targetSlot - 4];
				}
				
				Debug.Log (GameDataMonsters.monsterName [targetSlot - 4] + " regained " + hpHealed + " HP");
				prefabManager.floatingTextControlScript [targetSlot].SetGreenTextAndDisplay (hpHealed + "");
				gameLoop.endThisTurn ();
				Debug.Log ("Turn ending of actor: " + GameDataMonsters.monsterName [targetSlot - 4]);
			}
			
	}
	/// <summary>
	/// Same pattern as heal, but for MP shown in blue text. Again only the monster branch ends the
	/// turn.
	/// </summary>
	public void restoreMp (int actorSlot, int targetSlot, int mpHealed){

		
		if (targetSlot < 4) {
			GameDataParty.playerCurrentMP [GameDataParty.partyIDBattle [targetSlot]] = GameDataParty.playerCurrentMP [GameDataParty.partyIDBattle [targetSlot]] + mpHealed;
			
			if (GameDataParty.playerCurrentMP [GameDataParty.partyIDBattle [targetSlot]] > GameDataParty.playerMaxMP [GameDataParty.partyIDBattle [targetSlot]]) {
				GameDataParty.playerCurrentMP [GameDataParty.partyIDBattle [targetSlot]] = GameDataParty.playerMaxMP [GameDataParty.partyIDBattle [targetSlot]];
			}
			
			prefabManager.floatingTextControlScript [targetSlot].SetBlueTextAndDisplay (mpHealed + "");
			Debug.Log (GameDataParty.playerName [GameDataParty.partyIDBattle [targetSlot]] + " regained " + mpHealed + " MP");
			Debug.Log ("Turn ending of actor: " + GameDataParty.playerName [GameDataParty.partyIDBattle [targetSlot]]);
			
		}
		else {
			// Monster
			GameDataMonsters.monsterCurrentMP [targetSlot - 4] = GameDataMonsters.monsterCurrentMP [targetSlot - 4] + mpHealed;
			
			if (GameDataMonsters.monsterCurrentMP [targetSlot - 4] > GameDataMonsters.monsterMaxMP [targetSlot - 4]) {
				GameDataMonsters.monsterCurrentMP [targetSlot - 4] = GameDataMonsters.monsterMaxMP [targetSlot - 4];
			}
			
			Debug.Log (GameDataMonsters.monsterName [targetSlot - 4] + " regained " + mpHealed + " MP");
			prefabManager.floatingTextControlScript [targetSlot].SetBlueTextAndDisplay (mpHealed + "");
			gameLoop.endThisTurn ();
			Debug.Log ("Turn ending of actor: " + GameDataMonsters.monsterName [targetSlot - 4]);
		}

	}

	
	/// <summary>
	/// Restores MP and then HP with the same clamps as restoreMp and heal, marks the slot as alive
	/// again, and returns its animation to idle. The party branch leaves ending the turn to the
	/// caller.
	/// </summary>
	public void revive (int actorSlot, int targetSlot, int hpHealed, int mpHealed){
		if (targetSlot < 4) {
			GameDataParty.playerCurrentMP [GameDataParty.partyIDBattle [targetSlot]] = GameDataParty.playerCurrentMP [GameDataParty.partyIDBattle [targetSlot]] + mpHealed;
			
			if (GameDataParty.playerCurrentMP [GameDataParty.partyIDBattle [targetSlot]] > GameDataParty.playerMaxMP [GameDataParty.partyIDBattle [targetSlot]]) {
				GameDataParty.playerCurrentMP [GameDataParty.partyIDBattle [targetSlot]] = GameDataParty.playerMaxMP [GameDataParty.partyIDBattle [targetSlot]];
			}
			
			prefabManager.floatingTextControlScript [targetSlot].SetBlueTextAndDisplay (mpHealed + "");
			Debug.Log (GameDataParty.playerName [GameDataParty.partyIDBattle [targetSlot]] + " regained " + mpHealed + " MP");

			GameDataParty.playerCurrentHP [GameDataParty.partyIDBattle [targetSlot]] = GameDataParty.playerCurrentHP [GameDataParty.partyIDBattle [targetSlot]] + hpHealed;
			
			if (GameDataParty.playerCurrentHP [GameDataParty.partyIDBattle [targetSlot]] > GameDataParty.playerMaxHP [GameDataParty.partyIDBattle [targetSlot]]) {
				GameDataParty.playerCurrentHP [GameDataParty.partyIDBattle [targetSlot]] = GameDataParty.playerMaxHP [GameDataParty.partyIDBattle [targetSlot]];
			}
			
			prefabManager.floatingTextControlScript [targetSlot].SetGreenTextAndDisplay (hpHealed + "");
			Debug.Log (GameDataParty.playerName [GameDataParty.partyIDBattle [targetSlot]] + " regained " + hpHealed + " HP");
			
			// Loops such as healParty and harmParty skip any slot whose flag is false, so without
			// this the revived slot would still be left out.
			gameLoop.combatantNotDeadYet [targetSlot] = true;
			prefabManager.animationControlScript [targetSlot].animationBackToIdle ();
			
			Debug.Log ("Turn ending of actor: " + GameDataParty.playerName [GameDataParty.partyIDBattle [targetSlot]]);
			
		}
		else {
			// Monster
			GameDataMonsters.monsterCurrentHP [targetSlot - 4] = GameDataMonsters.monsterCurrentHP [targetSlot - 4] + hpHealed;
			
			if (GameDataMonsters.monsterCurrentHP [targetSlot - 4] > GameDataMonsters.monsterMaxHP [targetSlot - 4]) {
				GameDataMonsters.monsterCurrentHP [targetSlot - 4] = GameDataMonsters.monsterMaxHP [targetSlot - 4];
			}
			
			Debug.Log (GameDataMonsters.monsterName [targetSlot - 4] + " regained " + hpHealed + " HP");
			prefabManager.floatingTextControlScript [targetSlot].SetGreenTextAndDisplay (hpHealed + "");

			GameDataMonsters.monsterCurrentMP [targetSlot - 4] = GameDataMonsters.monsterCurrentMP [targetSlot - 4] + mpHealed;
			
			if (GameDataMonsters.monsterCurrentMP [targetSlot - 4] > GameDataMonsters.monsterMaxMP [targetSlot - 4]) {
				GameDataMonsters.monsterCurrentMP [targetSlot - 4] = GameDataMonsters.monsterMaxMP [targetSlot - 4];
			}
			
			Debug.Log (GameDataMonsters.monsterName [targetSlot - 4] + " regained " + mpHealed + " MP");
			prefabManager.floatingTextControlScript [targetSlot].SetBlueTextAndDisplay (mpHealed + "");

			gameLoop.combatantNotDeadYet [targetSlot] = true;
			prefabManager.animationControlScript [targetSlot].animationBackToIdle ();
			
			gameLoop.endThisTurn ();
			
			Debug.Log ("Turn ending of actor: " + GameDataMonsters.monsterName [targetSlot - 4]);
		}

	}

	/// <summary>
	/// Sets a timed stat buff on the cached target slot. The timer and strength replace any earlier
	/// values instead of adding to them, so a +3 on a slot holding +5 leaves +3. An unknown stat
	/// name only logs and does not end the turn.
	/// </summary>
	public void BuffStat(string stat, int buffStrength, int time){

		getActionFromGameloop();

		switch(stat){
		case "Attack":
			gameLoop.timerBuffAttack [targetSlot] = time;
			gameLoop.buffAttack[targetSlot] = buffStrength;
			prefabManager.floatingTextControlScript[targetSlot].SetMagentaTextAndDisplay(stat+" +"+buffStrength);
			gameLoop.endThisTurn ();
			break;
		case "Defense":
			gameLoop.timerBuffDefense [targetSlot] = time;
			gameLoop.buffDefense[targetSlot] = buffStrength;
			prefabManager.floatingTextControlScript[targetSlot].SetMagentaTextAndDisplay(stat+" +"+buffStrength);
			gameLoop.endThisTurn ();
			break;
		case "Strength":
			gameLoop.timerBuffStrength [targetSlot] = time;
			gameLoop.buffStrength[targetSlot] = buffStrength;
			prefabManager.floatingTextControlScript[targetSlot].SetMagentaTextAndDisplay(stat+" +"+buffStrength);
			gameLoop.endThisTurn ();
			break;
		case "Willpower":
			gameLoop.timerBuffWillpower [targetSlot] = time;
			gameLoop.buffWillpower[targetSlot] = buffStrength;
			prefabManager.floatingTextControlScript[targetSlot].SetMagentaTextAndDisplay(stat+" +"+buffStrength);
			gameLoop.endThisTurn ();
			break;
		case "Stamina":
			gameLoop.timerBuffStamina [targetSlot] = time;
			gameLoop.buffStamina[targetSlot] = buffStrength;
			prefabManager.floatingTextControlScript[targetSlot].SetMagentaTextAndDisplay(stat+" +"+buffStrength);
			gameLoop.endThisTurn ();
			break;
		case "Speed":
			gameLoop.timerBuffSpeed [targetSlot] = time;
			gameLoop.buffSpeed[targetSlot] = buffStrength;
			prefabManager.floatingTextControlScript[targetSlot].SetMagentaTextAndDisplay(stat+" +"+buffStrength);
			gameLoop.endThisTurn ();
			break;
		default:
			Debug.Log ("BattleCommands: Buff my ass!");
			break;
		}
	}

	/// <summary>
	/// The item is removed from the backpack before the switch, so it is spent even when its name
	/// falls to the default case, which neither acts nor ends the turn.
	/// </summary>
	public void useItem (){

		getActionFromGameloop();

		GameDataBackpack.substractItem (itemName, 1);
		
		switch (itemName) {
		case "potion_hp_small":
				heal (actorSlot, targetSlot, 20);
				gameLoop.endThisTurn ();
				break;
		case "potion_hp_medium":
			heal (actorSlot, targetSlot, 50);
			gameLoop.endThisTurn ();
			break;
		case "potion_mp_small":

			// A target whose gameLoop.partyID is 0 gets a random reply line in blue text and no
			// MP. Any other target has its MP restored.
			if (gameLoop.partyID[targetSlot] == 0) {
				prefabManager.floatingTextControlScript [targetSlot].SetBlueTextAndDisplay (TrumpManaPotionResponse ());
			} else {
				restoreMp (actorSlot, targetSlot, 5);
			}

			gameLoop.endThisTurn ();
			break;
		case "potion_mp_medium":

			if (gameLoop.partyID[targetSlot] == 0) {
			prefabManager.floatingTextControlScript [targetSlot].SetBlueTextAndDisplay (TrumpManaPotionResponse ());
			} else {
				restoreMp (actorSlot, targetSlot, 15);
			}

			gameLoop.endThisTurn ();
			break;
		// Revives with 15 HP and no MP, then calls TargetGuiChooseLiving on the game loop before
		// ending the turn.
		case "smellingSalts":
			revive (actorSlot, targetSlot, 15, 0);
			gameLoop.TargetGuiChooseLiving();
			gameLoop.endThisTurn ();
			break;
		case "dietcola":
			restoreMp (actorSlot, targetSlot, 1);
			gameLoop.endThisTurn ();
			break;
		case "dietpill":
			restoreMp (actorSlot, targetSlot, 5);
			gameLoop.endThisTurn ();
			break;
		default:
			Debug.Log ("BattleCommands: Use Item Default Action: Fuck it");
			break;
		}
	}

	public void displayDamage(int target, int damage){
		// Concatenating with empty strings turns the integer into its decimal text, so 8 becomes
		// "8".
		string displayString = string.Empty + damage+string.Empty;
		prefabManager.floatingTextControlScript[target].SetTextAndDisplay(displayString);
	}

	public void suicide(){
		getActionFromGameloop ();
		// Kills the acting slot itself, using the actorSlot just cached.
		gameLoop.kill (actorSlot);
	}

	public void instaKillTarget(){
		getActionFromGameloop ();
		gameLoop.kill (targetSlot);
	}

	/// <summary>
	/// Unlike instaKillTarget, this goes through AnimationActorTargetAndAction with the target slot
	/// in both slot positions and action 13, rather than calling kill directly.
	/// </summary>
	public void brutalInstaKillTarget(){
		getActionFromGameloop ();
		gameLoop.AnimationActorTargetAndAction (targetSlot, 13, targetSlot);
	}

	public void brutalInstaKillTryResurrect(){

		// Reads no cached action and always passes slot 0.
		gameLoop.brutalKill(0);

	}


	public void endFuckingTurn(){
		gameLoop.endThisTurn ();
	}



	/// <summary>
	/// Delegates to the game loop without refreshing the cached action.
	/// </summary>
	public void undoTurnWithFakeNews(){
		gameLoop.restartLastRoundWithFakeNews ();
	}

	/// <summary>
	/// This method and startDialogue forward to the panels resolved in Start.
	/// </summary>
	public void displayMessage(string message){
		panelInfoScript.AddNewMessage (message);
	}

	public void startDialogue(string dialogueJson){
		panelDialogueBattleScript.StartDialogueFromJson (dialogueJson);
	}

	/// <summary>
	/// Must run before any method that reads actorSlot, targetSlot or itemName, or those fields
	/// hold the previous action's values.
	/// </summary>
	public void getActionFromGameloop(){
		actorSlot = gameLoop.actingPlayer;
		targetSlot = gameLoop.selectedTargetSlot;
		itemName = gameLoop.itemForUse;
	}
	

	public void healParty(){

		getActionFromGameloop();
		int actorID = GameDataParty.partyIDBattle [actorSlot];
		// Example: willpower 4 with a willpower buff of 2 heals (4+2)*5 = 30 HP on each living
		// party member.
		int hpHealed = (GameDataParty.playerWillpower[actorID] + gameLoop.buffWillpower[actorSlot]) * 5;;

		// heal all living combatants
		for (int i = 0; i < 4; i++) {
			if(gameLoop.combatantNotDeadYet[i] == true){
				
				heal(actorSlot, i, hpHealed);
				
			}
		}

		
		
		gameLoop.endThisTurn ();
	}


	public void harmParty(){
		
		getActionFromGameloop();


		// harm all living combatants
		for (int i = 0; i < 4; i++) {
			if(gameLoop.combatantNotDeadYet[i] == true){
				
				// The actor must be a monster, since its attack is read at actorSlot-4. Each
				// living party member takes attack plus buff plus a flat 12, minus its own defense
				// and defense buff. Example: attack 8 with no buff gives 20, and defense 5 leaves
				// 15.
				int preDamage = GameDataMonsters.monsterAttack [actorSlot - 4] + gameLoop.buffAttack[actorSlot] + 12;
				int damage = preDamage - GameDataParty.playerDefense [GameDataParty.partyIDBattle [i]] - gameLoop.buffDefense[i];
				if (damage < 0)
					damage = 0;
				
				GameDataParty.playerCurrentHP [GameDataParty.partyIDBattle [i]] -= damage;
				Debug.Log (GameDataParty.playerName[GameDataParty.partyIDBattle [i]] + " took " + damage + " damage");
				
				displayDamage (i, damage);
				
			}
		}
		
		
		
		gameLoop.endThisTurn ();
	}

	/// <summary>
	/// Heals the acting slot itself. For a party actor heal does not end the turn; for a monster it
	/// does.
	/// </summary>
	public void HealSelf(int hpHealed){
		getActionFromGameloop ();
		heal (actorSlot, actorSlot, hpHealed);
	}

	/// <summary>
	/// Heals each living monster in slots 4 to 9, six slots in all, by the same amount. Here
	/// actorSlot is the parameter, not the cached field.
	/// </summary>
	public void healEnemies(int actorSlot, int hpHealed){
		for (int i = 4; i < 10; i++) {
			if(gameLoop.combatantNotDeadYet[i] == true){
				
				heal(actorSlot, i, hpHealed);
				
			}
		}
		
		gameLoop.endThisTurn ();
	}

	public void SavageAttack(){
		
		getActionFromGameloop();
		
		System.Random rnd = new System.Random ();
		
		
		if (actorSlot < 4) {
			
			
			// A fixed 9999 with no roll and no defense, so any target with less HP drops below
			// zero. As in Attack, a party actor needs a monster target and a monster actor needs a
			// party target.
			int damage = 9999;

			GameDataMonsters.monsterCurrentHP [targetSlot - 4] -= damage;

			Debug.Log (GameDataMonsters.monsterName[targetSlot - 4] + " took " + damage + " damage");
			
			displayDamage (targetSlot, damage);
			
			gameLoop.endThisTurn ();
			Debug.Log ("Turn ending of actor: " + GameDataParty.playerName [GameDataParty.partyIDBattle [actorSlot]]);
			
		} else {

			int damage = 9999;
			
			GameDataParty.playerCurrentHP [GameDataParty.partyIDBattle [targetSlot]] -= damage;
			Debug.Log (GameDataParty.playerName[GameDataParty.partyIDBattle [targetSlot]] + " took " + damage + " damage");
			
			
			displayDamage (targetSlot, damage);
			
			gameLoop.endThisTurn ();
			Debug.Log ("Turn ending of actor: " + GameDataMonsters.monsterName[actorSlot - 4]);
		}
		
	}

	public void EnemyHealAll(){

		getActionFromGameloop();
		
		int monsterArrayNumber = actorSlot - 4;
		// Example: willpower 6 with buff 0 heals 12 on each living monster. The cost of spell 0 is
		// taken from this monster's MP before the healing.
		int healAmount = (GameDataMonsters.monsterWillpower[monsterArrayNumber] + gameLoop.buffWillpower[actorSlot]) * 2;

		GameDataMonsters.monsterCurrentMP [monsterArrayNumber] -= GameDataMonsters.monsterCostSpell0 [monsterArrayNumber];
		healEnemies (actorSlot, healAmount);
	}

	/// <summary>
	/// The caster must be a monster and the target a party slot, since stats are read at
	/// actorSlot-4 and through partyIDBattle[targetSlot]. The MP cost of spell 0 is charged before
	/// the damage is worked out.
	/// </summary>
	public void EnemyFireSpell01(){
		
		getActionFromGameloop();
		
		int monsterArrayNumber = actorSlot - 4;
		// Damage is twice willpower plus buff, minus target defense and its buff, never below
		// zero, and is handed to the spell effect to apply.
		int attackPower = (GameDataMonsters.monsterWillpower[monsterArrayNumber] + gameLoop.buffWillpower[actorSlot]) * 2;
		
		GameDataMonsters.monsterCurrentMP [monsterArrayNumber] -= GameDataMonsters.monsterCostSpell0 [monsterArrayNumber];

		int targetDefense = GameDataParty.playerDefense [GameDataParty.partyIDBattle [targetSlot]] + gameLoop.buffDefense [targetSlot];
		int damage = attackPower - targetDefense;
		if (damage < 0)
			damage = 0;

		prefabManager.spellEffectControlScript[targetSlot].SetData(targetSlot, damage);
		// The other enemy spells follow the same steps with effect numbers 2, 5, 7 and 6.
		prefabManager.spellEffectControlScript[targetSlot].StartEffect(1);

	}

	/// <summary>
	/// Same steps as EnemyFireSpell01, but willpower counts three times: willpower 5 and buff 1
	/// give 18, and a target defense of 6 leaves 12 damage. It also charges the cost of spell 0.
	/// </summary>
	public void EnemyFireSpell02(){
		
		getActionFromGameloop();
		
		int monsterArrayNumber = actorSlot - 4;
		int attackPower = (GameDataMonsters.monsterWillpower[monsterArrayNumber] + gameLoop.buffWillpower[actorSlot]) * 3;
		
		GameDataMonsters.monsterCurrentMP [monsterArrayNumber] -= GameDataMonsters.monsterCostSpell0 [monsterArrayNumber];
		
		int targetDefense = GameDataParty.playerDefense [GameDataParty.partyIDBattle [targetSlot]] + gameLoop.buffDefense [targetSlot];
		int damage = attackPower - targetDefense;
		if (damage < 0)
			damage = 0;
		
		prefabManager.spellEffectControlScript[targetSlot].SetData(targetSlot, damage);
		prefabManager.spellEffectControlScript[targetSlot].StartEffect(2);
		
	}

	/// <summary>
	/// Same threefold formula as EnemyFireSpell02, started as effect 5 on the target's control.
	/// </summary>
	public void EnemySpearAttackSpell(){
		
		getActionFromGameloop();
		
		int monsterArrayNumber = actorSlot - 4;
		int attackPower = (GameDataMonsters.monsterWillpower[monsterArrayNumber] + gameLoop.buffWillpower[actorSlot]) * 3;
		

		GameDataMonsters.monsterCurrentMP [monsterArrayNumber] -= GameDataMonsters.monsterCostSpell0 [monsterArrayNumber];

		int targetDefense = GameDataParty.playerDefense [GameDataParty.partyIDBattle [targetSlot]] + gameLoop.buffDefense [targetSlot];
		int damage = attackPower - targetDefense;
		if (damage < 0)
			damage = 0;

		prefabManager.spellEffectControlScript[targetSlot].SetData(targetSlot, damage);

		prefabManager.spellEffectControlScript[targetSlot].StartEffect(5);

		
	}

	/// <summary>
	/// Same threefold formula, started as effect 7 on the target's control.
	/// </summary>
	public void EnemyDroneAttackOneSpell(){
		getActionFromGameloop();
		
		int monsterArrayNumber = actorSlot - 4;
		int attackPower = (GameDataMonsters.monsterWillpower[monsterArrayNumber] + gameLoop.buffWillpower[actorSlot]) * 3;
		
		
		GameDataMonsters.monsterCurrentMP [monsterArrayNumber] -= GameDataMonsters.monsterCostSpell0 [monsterArrayNumber];

		int targetDefense = GameDataParty.playerDefense [GameDataParty.partyIDBattle [targetSlot]] + gameLoop.buffDefense [targetSlot];
		int damage = attackPower - targetDefense;
		if (damage < 0)
			damage = 0;
		
		prefabManager.spellEffectControlScript[targetSlot].SetData(targetSlot, damage);
		
		prefabManager.spellEffectControlScript[targetSlot].StartEffect(7);
		
		
	}

	public void EnemyDroneAttackAllSpell(){
		getActionFromGameloop();
		
		int monsterArrayNumber = actorSlot - 4;
		int attackPower = (GameDataMonsters.monsterWillpower[monsterArrayNumber] + gameLoop.buffWillpower[actorSlot]) * 3;
		
		
		GameDataMonsters.monsterCurrentMP [monsterArrayNumber] -= GameDataMonsters.monsterCostSpell0 [monsterArrayNumber];

		int targetDefense = GameDataParty.playerDefense [GameDataParty.partyIDBattle [targetSlot]] + gameLoop.buffDefense [targetSlot];
		int damage = attackPower - targetDefense;
		if (damage < 0)
			damage = 0;
		
		// Unlike the single-target spells, the data and effect go to the caster's own spell effect
		// control. They still carry the chosen target slot and the damage worked out against that
		// one target's defense.
		prefabManager.spellEffectControlScript[actorSlot].SetData(targetSlot, damage);
		
		prefabManager.spellEffectControlScript[actorSlot].StartEffect(6);
		
		
	}

	public void EnemyCarExportSpell(){


	}

	/// <summary>
	/// Picks one of seven fixed reply lines: Next(0, 7) yields 0 to 6, which matches the array's
	/// indices.
	/// </summary>
	string TrumpManaPotionResponse(){

		System.Random rnd = new System.Random ();
		int choice = rnd.Next (0, 7);

		string[] Responses = new string[7];
		Responses[0] = "Hate it";
		Responses[1] = "Learn to cook, Melania";
		Responses[2] = "Tastes like shit";
		Responses[3] = "No diet cola? Sad!";
		Responses[4] = "Thanks Obama!";
		Responses[5] = "Ew";
		Responses[6] = "Awful";

		return Responses[choice];

	}

	/// <summary>
	/// Forwards to the game loop's PlayerWin.
	/// </summary>
	public void PlayerWinEndScreen(){
		
		gameLoop.PlayerWin();

	}
	

	
}
