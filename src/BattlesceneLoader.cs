using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

//just some utility stuff to manipulate what battle the BS loads

public class BattlesceneLoader : MonoBehaviour {
	
	private Game GameLoop;
	/// <summary>
	/// Replaced wholesale by loadBattleJson, so the length of six here only matters until the first
	/// load; after that the map's file sets how many enemy types there are.
	/// </summary>
	private BattleJson[] battleJsonData = new BattleJson[6];
	
	void Start () {
		GameLoop = GameObject.Find ("WorldGameloop").GetComponent<Game>();
	}
	
	// Update is called once per frame
	void Update () {
	}


	/// <summary>
	/// Loads the map's battle file, fills all six slots at random and switches straight to the
	/// battle scene.
	/// </summary>
	public void loadEnemiesRandom () { //we use this for random encounters.
		loadBattleJson (); //first we load the right battledata from json
		int totalEnemies = battleJsonData.Length;	//for every scene we make in unity, there is a json file, 
													//telling us about its random battle encounters. total number of possibilitites: totalEnemies
		System.Random randy = new System.Random();
		int[] chosenEnemiesForBattle = new int[6];

		for (int i = 0; i < 6; i++) { //fills each of the 6 slots randomly.
			// Next's upper bound is exclusive, so tmp runs from 0 to totalEnemies + 4; the top
			// five values leave a slot empty. With 3 enemy types, each slot is empty 5 times in 8.
			int tmp = randy.Next(0, totalEnemies + 5); //choose a random number up to 5 higher than totalEnemies
			if (tmp > totalEnemies - 1) {
				chosenEnemiesForBattle[i] = (999); // 999 marks an empty slot
			} else {
				chosenEnemiesForBattle[i] = (tmp); //our rng chose a number inside totalAmountEnemies, so thats one of our enemies
			}
		}//for i

		// If every slot rolled empty, slot 4 gets enemy 0, so the file must hold at least one
		// entry.
		if ( chosenEnemiesForBattle[0] == 999 && chosenEnemiesForBattle[1] == 999 && chosenEnemiesForBattle[2] == 999
			&&	chosenEnemiesForBattle[3] == 999 && chosenEnemiesForBattle[4] == 999 && chosenEnemiesForBattle[5] == 999) {
			chosenEnemiesForBattle[4] = (0);
		} //we want to make sure that there is at least 1 enemy, so we create a failsafe, if all of them are chosen as 999 randomly.
		loadEnemiesDefined (chosenEnemiesForBattle);
		startBattle ();
	} //func

	/// <summary>
	/// Expects exactly six ids; any id of 999 or more fills that slot with a blank placeholder, any
	/// other id must be a valid index into the map's battle file.
	/// </summary>
	public void loadEnemiesDefined ( int[] enemyIds){
		//lets load a battlegrounds depending on the random id's we got chosen from the other function, or depending on the id's we selected manually.
		int[] tmpEnemyIds = new int[6];
		// This keeps the caller's array rather than a copy, and the fresh array above is
		// discarded.
		tmpEnemyIds = enemyIds;
		loadBattleJson ();

		for ( int i = 0; i < 6; i++){ //for each enemy we want to load, lets take a look at the Json data to see what we want to fill into the Gamedata.
			// Empty slots still read entry 0 for id, flag and spell names, so the battle file must
			// never be empty even when every slot is blank.
			if (tmpEnemyIds[i] >= 999) {
				GameDataMonsters.monsterID [i] = battleJsonData [0].monsterID;
				GameDataMonsters.monsterAnimation [i] = "SicklyShadow";
				GameDataMonsters.monsterName [i] = string.Empty;
				GameDataMonsters.monsterIsStupid[i] = battleJsonData [0].monsterIsStupid;
				GameDataMonsters.monsterIsAlive [i] = true;
				GameDataMonsters.monsterMaxHP [i] = 0;
				// An empty slot is alive with current HP -1 and zero stats; the battle scene is
				// left to tell it apart from a real enemy by these values.
				GameDataMonsters.monsterCurrentHP [i] = -1;
				GameDataMonsters.monsterMaxMP [i] = 0;
				GameDataMonsters.monsterCurrentMP [i] = 0;
				GameDataMonsters.monsterAttack[i] = 0;
				GameDataMonsters.monsterDefense[i] = 0;
				GameDataMonsters.monsterWillpower[i] = 0;
				GameDataMonsters.monsterStamina[i] = 0;
				GameDataMonsters.monsterSpeed[i] = 0;
				GameDataMonsters.monsterCostSpell0[i] = 0;
				GameDataMonsters.monsterCostSpell1[i] = 0;
				GameDataMonsters.monsterCostSpell2[i] = 0;
				GameDataMonsters.monsterNameSpell0[i] = battleJsonData [0].monsterNameSpell0;
				GameDataMonsters.monsterNameSpell1[i] = battleJsonData [0].monsterNameSpell1;
				GameDataMonsters.monsterNameSpell2[i] = battleJsonData [0].monsterNameSpell2;
				GameDataMonsters.monsterCarryXP[i] = 0;
				GameDataMonsters.monsterCarryGil[i] = 0;
				GameDataMonsters.monsterCarryItem[i] = 0;

			} else {

				GameDataMonsters.monsterID [i] = battleJsonData [tmpEnemyIds [i]].monsterID;
				GameDataMonsters.monsterAnimation [i] = battleJsonData [tmpEnemyIds [i]].monsterAnimation;
				GameDataMonsters.monsterName [i] = battleJsonData [tmpEnemyIds [i]].monsterName;
				GameDataMonsters.monsterIsStupid[i] = battleJsonData [tmpEnemyIds [i]].monsterIsStupid;
				GameDataMonsters.monsterIsAlive [i] = battleJsonData [tmpEnemyIds [i]].monsterIsAlive;
				GameDataMonsters.monsterMaxHP [i] = battleJsonData [tmpEnemyIds [i]].monsterMaxHP;
				GameDataMonsters.monsterCurrentHP [i] = battleJsonData [tmpEnemyIds [i]].monsterCurrentHP;
				GameDataMonsters.monsterMaxMP [i] = battleJsonData [tmpEnemyIds [i]].monsterMaxMP;
				GameDataMonsters.monsterCurrentMP [i] = battleJsonData [tmpEnemyIds [i]].monsterCurrentMP;
				GameDataMonsters.monsterAttack[i] = battleJsonData [tmpEnemyIds [i]].monsterAttack;
				GameDataMonsters.monsterDefense[i] = battleJsonData [tmpEnemyIds [i]].monsterDefense;
				GameDataMonsters.monsterWillpower[i] = battleJsonData [tmpEnemyIds [i]].monsterWillpower;
				GameDataMonsters.monsterStamina[i] = battleJsonData [tmpEnemyIds [i]].monsterStamina;
				GameDataMonsters.monsterSpeed[i] = battleJsonData [tmpEnemyIds [i]].monsterSpeed;
				GameDataMonsters.monsterCostSpell0[i] = battleJsonData [tmpEnemyIds [i]].monsterCostSpell0;
				GameDataMonsters.monsterCostSpell1[i] = battleJsonData [tmpEnemyIds [i]].monsterCostSpell1;
				GameDataMonsters.monsterCostSpell2[i] = battleJsonData [tmpEnemyIds [i]].monsterCostSpell2;
				GameDataMonsters.monsterNameSpell0[i] = battleJsonData [tmpEnemyIds [i]].monsterNameSpell0;
				GameDataMonsters.monsterNameSpell1[i] = battleJsonData [tmpEnemyIds [i]].monsterNameSpell1;
				GameDataMonsters.monsterNameSpell2[i] = battleJsonData [tmpEnemyIds [i]].monsterNameSpell2;
				GameDataMonsters.monsterCarryXP[i] = battleJsonData [tmpEnemyIds [i]].monsterCarryXP;
				GameDataMonsters.monsterCarryGil[i] = battleJsonData [tmpEnemyIds [i]].monsterCarryGil;
				GameDataMonsters.monsterCarryItem[i] = battleJsonData [tmpEnemyIds [i]].monsterCarryItem;
			}
		}//end for
		
		Debug.Log ("BattlesceneLoader: Starting Battle with Enemy IDs: "	 + tmpEnemyIds[0] + "," 
		                                                                + tmpEnemyIds[1] + "," 
		                                                                + tmpEnemyIds[2] + "," 
		                                                                + tmpEnemyIds[3] + "," 
		                                                                + tmpEnemyIds[4] + "," 
		                                                                + tmpEnemyIds[5] + ",");
	} //func




	/// <summary>
	/// Random and scripted fights end on a win; the player's position is saved before the scene
	/// change so the map can be restored afterwards.
	/// </summary>
	public void startBattle (){
		GameDataMonsters.winningEndsBattle = true;
		GameLoop.savePlayerPosition ();
		Application.LoadLevel ("Battlescene");
		
	} //func

	/// <summary>
	/// Leaves winningEndsBattle and the other battle flags as the caller set them.
	/// </summary>
	public void startSpecialBattle (){
		GameLoop.savePlayerPosition ();
		Application.LoadLevel ("Battlescene");
		
	} //func



	private int chooseRandom (int highestNumber) { //for cutscenes, where we want do have a fight, but need stronger / weaker enemies than you would expect for the area
		System.Random randy = new System.Random();
		// The lower bound is 1 and the upper bound is exclusive, so the result runs from 1 to
		// highestNumber - 1; highestNumber below 1 makes Next throw.
		int result = randy.Next(1, highestNumber);
		return result;
	}


	/// <summary>
	/// The file is found by the active scene's name, e.g. a scene "Forest" reads
	/// Resources/BattleJson/ForestBattle; a missing file leaves json null and the text read fails.
	/// </summary>
	public void loadBattleJson () {
		string location = SceneManager.GetActiveScene ().name;

		TextAsset json  = Resources.Load ("BattleJson/"+ location + "Battle") as TextAsset;
		battleJsonData = JsonHelper.FromJson<BattleJson>(json.text);
		Debug.Log ("BattlesceneLoader: Loading Battles for Map: " + location);
	}//func




	public void LoadMerkelBattle (){
		
		GameDataMonsters.winningEndsBattle = false;
		GameDataMonsters.battleName = "FightMerkel";
		
		// Redundant with the load inside loadEnemiesDefined, but harmless.
		loadBattleJson ();
		int[] enemyIdsToLoad = {
			999, 999, 0, 1, 999, 999
		}; //chose which enemies you want in the trap fight, so 2 fighters: merkel, and the other chosen enemy
		loadEnemiesDefined (enemyIdsToLoad);
		startSpecialBattle ();
	} //func

	

	public void LoadObamaBattle (){
		GameDataMonsters.winningEndsBattle = false;
		GameDataMonsters.battleName = "FightObama";
		// Round counters are set here because startSpecialBattle does not touch them.
		GameDataMonsters.presentRound = 0;
		GameDataMonsters.numberOfRounds = 3;
		GameDataMonsters.battleConfig = "Prologue10SpecialEnemy";
		loadBattleJson ();
		int[] enemyIdsToLoad = {
			999, 999, 999, 2, 999, 999
		}; //chose which enemies you want in the special fight, here only 1 fighter
		loadEnemiesDefined (enemyIdsToLoad);
		startSpecialBattle ();
	} //func






}//class
