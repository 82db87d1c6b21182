/*
 * Shows the end-of-battle reward panel and books the rewards into the static game data. Start
 * caches the labels by scene object name, copies the four battle party IDs and hides the panel.
 * GetEndscreenStats destroys the combatant objects and totals coins and XP over six monster slots.
 * It then shows and fills the panel, adds the totals to the backpack coins and to each party
 * entry's XP, and runs CheckForLevelup. backToWorldScene marks the current quest done and loads
 * the active world map.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelVictory : MonoBehaviour
{
	Button continueButton;
	RectTransform PartyPanelRect;
	public BattlesceneActorPrefabManager CombatantPrefabManager; 
	
	
	private int[] partyID;
	
	private Text NamePlayer0;
	private Text NamePlayer1;
	private Text NamePlayer2;
	private Text NamePlayer3;
		
	private Text XpPlayer0;
	private Text XpPlayer1;
	private Text XpPlayer2;
	private Text XpPlayer3;
	
	private Text receivedItem0;
	private Text receivedItem1;
	private Text receivedItem2;
	private Text receivedItem3;
	private Text receivedItem4;
	private Text receivedItem5;
	
	private Text receivedXp;
	private Text receivedCoins;
	
	private int player0Xp;
	private int player1Xp;
	private int player2Xp;
	private int player3Xp;
	
	private int totalXpGained;
	private int totalCoinsGained;
	
	private string item0;
	private string item1;
	private string item2;
	private string item3;
	private string item4;
	private string item5;
	
	private int item0count;
	private int item1count;
	private int item2count;
	private int item3count;
	private int item4count;
	private int item5count;

	private int XpCount;
	private int CoinsCount;
	
	
	void Start()
	{
		// Debug data is made only when both the first party name and the first monster name are
		// null; if just one is null, nothing is filled in.
		if(GameDataParty.playerName[0] == null && GameDataMonsters.monsterName[0] == null)
		{
			GameDataParty.initDebug();
			
			GameDataMonsters.createSixMonsters();
			
			Debug.Log("No Party or Monster Data found. Init Debug as fallback.");
				
		}
		
		
		
		// GameObject.Find returns null for missing or inactive objects, so these objects and every
		// label below must be active when Start runs, or the GetComponent call throws.
		CombatantPrefabManager = GameObject.Find("BattleLogic").GetComponent<BattlesceneActorPrefabManager>();
		
		PartyPanelRect = GameObject.Find("PanelVictory").GetComponent<RectTransform>();
		
		
		// A one-time copy that gates the XP labels and the XP credit, while names, the XP readout
		// and level-ups read GameDataParty.partyIDBattle directly.
		partyID = new int[4];
		
		for(int x=0; x<4; x++)
		{
			partyID[x] = GameDataParty.partyIDBattle[x];
		}
		
		
		NamePlayer0 = GameObject.Find("Player0Name").GetComponent<Text>();
		NamePlayer1 = GameObject.Find("Player1Name").GetComponent<Text>();
		NamePlayer2 = GameObject.Find("Player2Name").GetComponent<Text>();
		NamePlayer3 = GameObject.Find("Player3Name").GetComponent<Text>();
		
		XpPlayer0 = GameObject.Find("Player0XP").GetComponent<Text>();
		XpPlayer1 = GameObject.Find("Player1XP").GetComponent<Text>();
		XpPlayer2 = GameObject.Find("Player2XP").GetComponent<Text>();
		XpPlayer3 = GameObject.Find("Player3XP").GetComponent<Text>();
		
		
		
		receivedItem0 = GameObject.Find("Item0").GetComponent<Text>();
		receivedItem1 = GameObject.Find("Item1").GetComponent<Text>();
		receivedItem2 = GameObject.Find("Item2").GetComponent<Text>();
		receivedItem3 = GameObject.Find("Item3").GetComponent<Text>();
		receivedItem4 = GameObject.Find("Item4").GetComponent<Text>();
		receivedItem5 = GameObject.Find("Item5").GetComponent<Text>();
		
		receivedXp = GameObject.Find("XpEarned").GetComponent<Text>();
		receivedCoins = GameObject.Find("CoinsEarned").GetComponent<Text>();
		
		SwitchPanelOff();
		
		
	}
	
	void Update()
	{
		
	}
	
	
	public void GetEndscreenStats()
	{
		
		//Set all Labels and Credit Gamedata
		
		DestroyAllPrefabs();
		
		CoinsCount  = 0;
		XpCount  = 0;
		
		// Each of the six slots counts, and every party member gets the whole XP total rather than
		// a share: carry XP of 30 and 50 with the rest zero gives each member 80.
		for(int x=0; x<6; x++)
		{
			
			CoinsCount += GameDataMonsters.monsterCarryGil[x];
			
			XpCount += GameDataMonsters.monsterCarryXP[x];
		}
		
		
		SwitchPanelOn();
		
		// Empty slots hold ID 10 and are still looked up here, so these party arrays need at least
		// 11 entries.
		NamePlayer0.text = GameDataParty.playerName[GameDataParty.partyIDBattle[0]];
		NamePlayer1.text = GameDataParty.playerName[GameDataParty.partyIDBattle[1]];
		NamePlayer2.text = GameDataParty.playerName[GameDataParty.partyIDBattle[2]];
		NamePlayer3.text = GameDataParty.playerName[GameDataParty.partyIDBattle[3]];
		
		player0Xp = GameDataParty.playerExperience[GameDataParty.partyIDBattle[0]];
		player1Xp = GameDataParty.playerExperience[GameDataParty.partyIDBattle[1]];
		player2Xp = GameDataParty.playerExperience[GameDataParty.partyIDBattle[2]];
		player3Xp = GameDataParty.playerExperience[GameDataParty.partyIDBattle[3]];
		
		
		
		// An empty slot's label is left untouched; the others read old, gained and new XP, such as
		// 120 + 80 = 200, until a level-up overwrites it.
		if(partyID[0] != 10)
		{
			XpPlayer0.text = "XP: " + player0Xp + " + " + XpCount + " = " + (player0Xp + XpCount);
		}
		
		if(partyID[1] != 10)
		{
			XpPlayer1.text = "XP: " + player1Xp + " + " + XpCount + " = " + (player1Xp + XpCount);
		}

		if(partyID[2] != 10)
		{
			XpPlayer2.text = "XP: " + player2Xp + " + " + XpCount + " = " + (player2Xp + XpCount);
		}
		
		if(partyID[3] != 10)
		{
			XpPlayer3.text = "XP: " + player3Xp + " + " + XpCount + " = " + (player3Xp + XpCount);
		}
		
		
		// Built before the coins are added below, so it reads before + gain = after; reversing the
		// two steps would count the gain twice in the label.
		receivedCoins.text = "Coins: " + GameDataBackpack.partyCoins + " + " + CoinsCount + " = " + (GameDataBackpack.partyCoins + CoinsCount);
		receivedXp.text = "XP: +" + XpCount;
		
		GameDataBackpack.partyCoins += CoinsCount;
		
		Debug.Log("Party earned " + CoinsCount + " Coins. New count: " + GameDataBackpack.partyCoins);
		
		
		
		
		for(int y=0; y<4; y++)
		{
			// Entry 10, the empty-slot ID, also gets the XP and is then set to -10, so it ends at
			// -10 whenever any slot is empty.
			GameDataParty.playerExperience[partyID[y]] += XpCount;
			
			if(partyID[y] == 10) // unused slot
			{
				GameDataParty.playerExperience[partyID[y]] = -10;
			}
			Debug.Log(GameDataParty.playerName[partyID[y]]+ " has earned " + XpCount + " XP. New count: " + GameDataParty.playerExperience[partyID[y]]);
		}
		
		CheckForLevelup();
		
	}
	
	
	public void backToWorldScene()
	{
		
		Debug.Log("Quest is: " + GameDataMonsters.questName + " out of " + GameDataCampaign.questName.Length + " quests");
		for(int x=0; x<GameDataCampaign.questName.Length; x++)
		{
			if(GameDataCampaign.questName[x] == GameDataMonsters.questName)
			{
				GameDataCampaign.questIsDone[x] = true;
				Debug.Log("Finished Quest: " + GameDataMonsters.questName);
			}
		}
		
		GameDataMonsters.questName = "nothing";
		Application.LoadLevel(GameDataParty.activeWorldmap);
	}
	
	public void SwitchPanelOn()
	{
		PartyPanelRect.localScale = new Vector3(1f, 1f);
		
		
	}
	
	public void SwitchPanelOff()
	{
		PartyPanelRect.localScale = new Vector3(0f, 0f);
		
	}
	
	public void DestroyAllPrefabs()
	{
		// Destroy takes effect at the end of the frame; the array entries are left in place and
		// afterwards compare equal to null under Unity's object comparison.
		for(int x=0; x<10; x++)
		{
			if(CombatantPrefabManager.actor[x] != null)
			{
			Destroy( CombatantPrefabManager.actor[x] ) ;   
			
			}
			
		}
	}
	
	
	
	
	public void CheckForLevelup()
	{
		for(int x=0; x<4; x++)
		{
			
			// The bar is level times 100, and at most one level is gained per call: at level 1
			// with 450 XP, 100 is taken off, leaving level 2 with 350, past the new bar of 200 but
			// not raised again until the next call.
			int requiredXp = GameDataParty.playerLevel[GameDataParty.partyIDBattle[x]] *  100;
			
			
			if(GameDataParty.playerExperience[GameDataParty.partyIDBattle[x]] >= requiredXp)
			{
				
				GameDataParty.playerLevel[GameDataParty.partyIDBattle[x]] ++;
				GameDataParty.playerExperience[GameDataParty.partyIDBattle[x]]-=requiredXp;
				
				GameDataParty.playerWillpower[GameDataParty.partyIDBattle[x]] ++;
				GameDataParty.playerStrength[GameDataParty.partyIDBattle[x]] ++;
				GameDataParty.playerStamina[GameDataParty.partyIDBattle[x]] ++;
				GameDataParty.playerSpeed[GameDataParty.partyIDBattle[x]] ++;
				
				
				// Derived stats grow by the already raised base stats, so strength going from 20
				// to 21 adds 21 to attack; current HP and MP are not raised.
				GameDataParty.playerAttack[GameDataParty.partyIDBattle[x]] += GameDataParty.playerStrength[GameDataParty.partyIDBattle[x]];
				GameDataParty.playerMaxHP[GameDataParty.partyIDBattle[x]] += GameDataParty.playerStamina[GameDataParty.partyIDBattle[x]];
				GameDataParty.playerMaxMP[GameDataParty.partyIDBattle[x]] += GameDataParty.playerWillpower[GameDataParty.partyIDBattle[x]];
				
				
				
				if(x==0) XpPlayer0.text = "Gained a level!";
				if(x==1) XpPlayer1.text = "Gained a level!";
				if(x==2) XpPlayer2.text = "Gained a level!";
				if(x==3) XpPlayer3.text = "Gained a level!";
				
				Debug.Log("Levelup for: " + GameDataParty.playerName[GameDataParty.partyIDBattle[x]]);
			}
		}
    }
	
	
}
