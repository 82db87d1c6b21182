/*
 * Loads a map's battle definitions from a JSON text asset under Resources, copies six chosen enemy
 * records into the static GameDataMonsters slot arrays, and then switches to the battle scene.
 * loadEnemiesDefined drives this: it calls loadBattleJson to fill battleJsonData for
 * GameDataParty.activeWorldmap, copies each slot field by field, logs the ids and calls
 * startBattle. loadSpecialEnemyJson separately reads the asset named by
 * GameDataMonsters.battleConfig into enemyJsonData.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BattleLoader : MonoBehaviour {

	//Non-Monobehaviour variables
	
    BattleJson[] battleJsonData = new BattleJson[6];
    public BattleEnemyJson[] enemyJsonData = new BattleEnemyJson[66];

	void Start () {

	}

	void Update () {

	}

	/// <summary>
	/// enemyIds needs at least six entries, since indexes 0 to 5 are read. Each value is either an
	/// index into the loaded battle array or 999 or more for a slot with fixed values.
	/// </summary>
	public void loadEnemiesDefined(int[] enemyIds) {
        int[] enemyIdsArray = new int[6];
        // The newly allocated array is dropped here, so enemyIdsArray refers to the caller's array
        // itself.
        enemyIdsArray = enemyIds;

        // This must run before the loop, because both branches read battleJsonData and the 999
        // branch reads entry 0.
        loadBattleJson();

        for (int i = 0; i < 6; i++)
        {
			// An id of 999 or more gives the SicklyShadow animation, an empty name, zero stats,
			// current HP -1 and alive true, while the stupid flag and spell names come from entry
			// 0. For example, ids {3,3,999,999,999,999} give two copies of record 3 and four such
			// slots.
			if (enemyIdsArray[i] >= 999){
                GameDataMonsters.monsterID[i] = battleJsonData[0].monsterID;
                GameDataMonsters.monsterAnimation[i] = "SicklyShadow";
                GameDataMonsters.monsterName[i] = string.Empty;
                GameDataMonsters.monsterIsStupid[i] = battleJsonData[0].monsterIsStupid;
                GameDataMonsters.monsterIsAlive[i] = true;
                GameDataMonsters.monsterMaxHP[i] = 0;
                GameDataMonsters.monsterCurrentHP[i] = -1;
                GameDataMonsters.monsterMaxMP[i] = 0;
                GameDataMonsters.monsterCurrentMP[i] = 0;
                GameDataMonsters.monsterAttack[i] = 0;
                GameDataMonsters.monsterDefense[i] = 0;
                GameDataMonsters.monsterWillpower[i] = 0;
                GameDataMonsters.monsterStamina[i] = 0;
                GameDataMonsters.monsterSpeed[i] = 0;
                GameDataMonsters.monsterCostSpell0[i] = 0;
                GameDataMonsters.monsterCostSpell1[i] = 0;
                GameDataMonsters.monsterCostSpell2[i] = 0;
                GameDataMonsters.monsterNameSpell0[i] = battleJsonData[0].monsterNameSpell0;
                GameDataMonsters.monsterNameSpell1[i] = battleJsonData[0].monsterNameSpell1;
                GameDataMonsters.monsterNameSpell2[i] = battleJsonData[0].monsterNameSpell2;
                GameDataMonsters.monsterCarryXP[i] = 0;
                GameDataMonsters.monsterCarryGil[i] = 0;
                GameDataMonsters.monsterCarryItem[i] = 0;
            }
			else{
            // Any other id indexes battleJsonData directly, so it must be below the loaded array's
            // length. A negative id is not caught by the 999 check.
            GameDataMonsters.monsterID[i] = battleJsonData[enemyIdsArray[i]].monsterID;
            GameDataMonsters.monsterAnimation[i] = battleJsonData[enemyIdsArray[i]].monsterAnimation;
            GameDataMonsters.monsterName[i] = battleJsonData[enemyIdsArray[i]].monsterName;
            GameDataMonsters.monsterIsStupid[i] = battleJsonData[enemyIdsArray[i]].monsterIsStupid;
            GameDataMonsters.monsterIsAlive[i] = battleJsonData[enemyIdsArray[i]].monsterIsAlive;
            GameDataMonsters.monsterMaxHP[i] = battleJsonData[enemyIdsArray[i]].monsterMaxHP;
            GameDataMonsters.monsterCurrentHP[i] = battleJsonData[enemyIdsArray[i]].monsterCurrentHP;
            GameDataMonsters.monsterMaxMP[i] = battleJsonData[enemyIdsArray[i]].monsterMaxMP;
            GameDataMonsters.monsterCurrentMP[i] = battleJsonData[enemyIdsArray[i]].monsterCurrentMP;
            GameDataMonsters.monsterAttack[i] = battleJsonData[enemyIdsArray[i]].monsterAttack;
            GameDataMonsters.monsterDefense[i] = battleJsonData[enemyIdsArray[i]].monsterDefense;
            GameDataMonsters.monsterWillpower[i] = battleJsonData[enemyIdsArray[i]].monsterWillpower;
            GameDataMonsters.monsterStamina[i] = battleJsonData[enemyIdsArray[i]].monsterStamina;
            GameDataMonsters.monsterSpeed[i] = battleJsonData[enemyIdsArray[i]].monsterSpeed;
            GameDataMonsters.monsterCostSpell0[i] = battleJsonData[enemyIdsArray[i]].monsterCostSpell0;
            GameDataMonsters.monsterCostSpell1[i] = battleJsonData[enemyIdsArray[i]].monsterCostSpell1;
            GameDataMonsters.monsterCostSpell2[i] = battleJsonData[enemyIdsArray[i]].monsterCostSpell2;
            GameDataMonsters.monsterNameSpell0[i] = battleJsonData[enemyIdsArray[i]].monsterNameSpell0;
            GameDataMonsters.monsterNameSpell1[i] = battleJsonData[enemyIdsArray[i]].monsterNameSpell1;
            GameDataMonsters.monsterNameSpell2[i] = battleJsonData[enemyIdsArray[i]].monsterNameSpell2;
            GameDataMonsters.monsterCarryXP[i] = battleJsonData[enemyIdsArray[i]].monsterCarryXP;
            GameDataMonsters.monsterCarryGil[i] = battleJsonData[enemyIdsArray[i]].monsterCarryGil;
            GameDataMonsters.monsterCarryItem[i] = battleJsonData[enemyIdsArray[i]].monsterCarryItem;
			}
        }

        Debug.Log("BattleLoader: Starting Battle with Enemy IDs: " + enemyIdsArray[0] + "," + enemyIdsArray[1] + "," + enemyIdsArray[2] + "," + enemyIdsArray[3] + "," + enemyIdsArray[4] + "," + enemyIdsArray[5] + ",");

		startBattle();

	}

	public void startBattle(){
		// Scene loading goes by name, so a scene called "Battlescene" must be included in the
		// build.
		Application.LoadLevel ("Battlescene");
	}

	public void loadBattleJson()
    {
        string activeWorldMap = GameDataParty.activeWorldmap;
        // The path is BattleJson/ plus the map name plus "Battle"; for example, map "Forest" gives
        // "BattleJson/ForestBattle". If no such TextAsset exists, the cast yields null and reading
        // .text throws.
        TextAsset transformJSON = Resources.Load("BattleJson/"+activeWorldMap+"Battle") as TextAsset;
        battleJsonData = JsonHelper.FromJson<BattleJson>(transformJSON.text);
        Debug.Log("BattlesceneLoader: Loading Battles for Map: " + activeWorldMap);
    }

    public void loadSpecialEnemyJson()
    {
            string currentScene = SceneManager.GetActiveScene().name;
            // The asset name comes from GameDataMonsters.battleConfig; the active scene name above
            // only feeds the log line.
            TextAsset transformJSON = Resources.Load("BattleJson/"+GameDataMonsters.battleConfig) as TextAsset;
            enemyJsonData = JsonHelper.FromJson<BattleEnemyJson>(transformJSON.text);
            Debug.Log("BattlesceneLoader: Loading Special Enemies for Map: " + currentScene);
    }
}
