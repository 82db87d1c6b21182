/*
 * Holds the party's game state in static fields, so the values outlive any single scene and every
 * caller shares one copy. Each character attribute is its own array of 11 slots, and slot i in
 * every array describes the same character, so a character is an index from 0 to 10 rather than an
 * object. partyIDBattle holds four slot indexes, one per battle position. The preset methods fill
 * chosen slots with fixed values, and initDebug also calls createDebugChars and
 * initStrangeFallbackPartyBattleId. A preset overwrites only the slots it names, and all other
 * slots keep their earlier values.
 */
using UnityEngine;

[System.Serializable]
public static class GameDataParty{

	/// <summary>
	/// Defaults to false, and none of the methods below write it.
	/// </summary>
	public static bool loadedFromMainMenu = false;
	/// <summary>
	/// Number of filled battle positions. Only initTutorial (1) and initDebug (4) write it, and
	/// createFullParty leaves it as it was. It is not counted from the playerIsActivePartyMember
	/// flags.
	/// </summary>
	public static int numberOfActivePartyMembers = 1;
	/// <summary>
	/// Name of the current world map. initTutorial resets it to empty, and no other method here
	/// writes it.
	/// </summary>
	public static string activeWorldmap = "";
	/// <summary>
	/// Four battle positions, each holding a slot index into the player arrays below, so
	/// partyIDBattle[p] = 8 means position p is the character in slot 8. A slot may appear at more
	/// than one position, and values must stay within 0–10 to index the 11-slot arrays.
	/// </summary>
	public static int[] partyIDBattle = new int[4];


	/// <summary>
	/// Stored position on three axes. No preset writes these, so they stay at 0 until other code
	/// sets them.
	/// </summary>
	public static float posX = 0;
	public static float posY = 0;
	public static float posZ = 0;

	public static string debugThisShit = "FuckYeah";
	
	/// <summary>
	/// Every per-character array has 11 slots, indexes 0 to 10. Slots 6 and 7 are never written by
	/// this class and keep their defaults: null for strings, 0 for ints and false for flags. Any
	/// index of 11 or more throws IndexOutOfRangeException.
	/// </summary>
	public static string[] playerAnimation = new string[11];
	public static string[] playerName = new string[11];
	public static int[] playerID = new int[11];
	public static bool[] playerIsAvailable = new bool[11];
	public static bool[] playerIsActivePartyMember = new bool[11];
	public static int[] playerExperience = new int[11];
	public static int[] playerLevel = new int[11];

	/// <summary>
	/// Max and current values are separate fields. Every preset sets current equal to max, except
	/// createDebugChars for slot 10 (max 1, current -1).
	/// </summary>
	public static int[] playerMaxHP = new int[11];
	public static int[] playerCurrentHP = new int[11];
	public static int[] playerMaxMP = new int[11];
	public static int[] playerCurrentMP = new int[11];

	public static int[] playerAttack = new int[11];
	public static int[] playerDefense = new int[11];
	public static int[] playerStrength = new int[11];
	public static int[] playerWillpower = new int[11];
	public static int[] playerStamina = new int[11];
	public static int[] playerSpeed = new int[11];
	public static int[] playerAlternativeFacts = new int[11];

	/// <summary>
	/// Nine spell flags per character: playerCastMagic_n[slot] tells whether the character in that
	/// slot has spell n, for n from 0 to 8. Each preset writes all nine flags for every slot it
	/// fills.
	/// </summary>
	public static bool[] playerCastMagic_0 = new bool[11];
	public static bool[] playerCastMagic_1 = new bool[11];
	public static bool[] playerCastMagic_2 = new bool[11];
	public static bool[] playerCastMagic_3 = new bool[11];
	public static bool[] playerCastMagic_4 = new bool[11];
	public static bool[] playerCastMagic_5 = new bool[11];
	public static bool[] playerCastMagic_6 = new bool[11];
	public static bool[] playerCastMagic_7 = new bool[11];
	public static bool[] playerCastMagic_8 = new bool[11];

	/// <summary>
	/// One targeting value per action and character, indexed by slot like the arrays above: one for
	/// attack, one for item, then one per spell 0–8. Every preset here writes 2 for attack and 0
	/// for item and all spells; what the codes mean is up to the code that reads them.
	/// </summary>
	public static int[] availableTargetsAttack = new int[11];
	public static int[] availableTargetsItem = new int[11];
	public static int[] availableTargetsCastMagic0 = new int[11];
	public static int[] availableTargetsCastMagic1 = new int[11];
	public static int[] availableTargetsCastMagic2 = new int[11];
	public static int[] availableTargetsCastMagic3 = new int[11];
	public static int[] availableTargetsCastMagic4 = new int[11];
	public static int[] availableTargetsCastMagic5 = new int[11];
	public static int[] availableTargetsCastMagic6 = new int[11];
	public static int[] availableTargetsCastMagic7 = new int[11];
	public static int[] availableTargetsCastMagic8 = new int[11];


	//Tutorial was done by donald
	//Pence is no Party MEmber
	//Baal is no Party Member
	//Merkel is no Party Member
	public static void initTutorial(){
		numberOfActivePartyMembers = 1;
		activeWorldmap = "";
		// Position 0 holds slot 0, and positions 1–3 hold slot 10. Without these writes they would
		// stay at the default 0, which is itself a valid slot index and would repeat slot 0 in
		// every position.
		partyIDBattle[0] = 0;
		partyIDBattle[1] = 10;
		partyIDBattle[2] = 10;
		partyIDBattle[3] = 10;
		//Donald
		playerAnimation[0] = "TrumpNormal";
		playerName[0] = "Trump";
		playerID[0] = 0;
		playerIsAvailable[0] = true;
		playerIsActivePartyMember[0] = true;
		playerExperience[0] = 0;
		playerLevel[0] = 1;		
		// Slot 0 starts with 90 HP and attack 22 here, against 40 HP and attack 15 in
		// createFullParty.
		playerMaxHP[0] = 90;
		playerCurrentHP[0] = 90;
		playerMaxMP[0] = 2;
		playerCurrentMP[0] = 2;
		playerAttack[0] = 22;
		playerDefense[0] = 4;
		playerWillpower[0] = 10;
		playerStrength[0] = 5;
		playerStamina[0] = 5;
		playerSpeed[0] = 20;
		playerAlternativeFacts[0] = 25;
		playerCastMagic_0[0] = false;
		playerCastMagic_1[0] = false;
		playerCastMagic_2[0] = false;
		playerCastMagic_3[0] = false;
		playerCastMagic_4[0] = false;
		playerCastMagic_5[0] = false;
		playerCastMagic_6[0] = false;
		playerCastMagic_7[0] = false;
		playerCastMagic_8[0] = false;
		availableTargetsAttack[0] = 2;
		availableTargetsItem[0] = 0;
		availableTargetsCastMagic0[0] = 0;
		availableTargetsCastMagic1[0] = 0;
		availableTargetsCastMagic2[0] = 0;
		availableTargetsCastMagic3[0] = 0;
		availableTargetsCastMagic4[0] = 0;
		availableTargetsCastMagic5[0] = 0;
		availableTargetsCastMagic6[0] = 0;
		availableTargetsCastMagic7[0] = 0;
		availableTargetsCastMagic8[0] = 0;
		//Pence
		playerAnimation[1] = "Pence";
		playerName[1] = "Pence";
		playerID[1] = 1;
		// Slots 1–5 get full stat blocks with both flags false. Among the slots this method
		// writes, only 0 and 10 end up available or active.
		playerIsAvailable[1] = false;
		playerIsActivePartyMember[1] = false;
		playerExperience[1] = 0;
		playerLevel[1] = 1;		
		playerMaxHP[1] = 50;
		playerCurrentHP[1] = 50;
		playerMaxMP[1] = 10;
		playerCurrentMP[1] = 10;
		playerAttack[1] = 30;
		playerDefense[1] = 5;
		playerStrength[1] = 5;
		playerWillpower[1] = 10;
		playerStamina[1] = 10;
		playerSpeed[1] = 10;
		playerAlternativeFacts[1] = 0;
		playerCastMagic_0[1] = false;
		playerCastMagic_1[1] = false;
		playerCastMagic_2[1] = false;
		playerCastMagic_3[1] = false;
		playerCastMagic_4[1] = false;
		playerCastMagic_5[1] = false;
		playerCastMagic_6[1] = false;
		playerCastMagic_7[1] = false;
		playerCastMagic_8[1] = false;
		availableTargetsAttack[1] = 2;
		availableTargetsItem[1] = 0;
		availableTargetsCastMagic0[1] = 0;
		availableTargetsCastMagic1[1] = 0;
		availableTargetsCastMagic2[1] = 0;
		availableTargetsCastMagic3[1] = 0;
		availableTargetsCastMagic4[1] = 0;
		availableTargetsCastMagic5[1] = 0;
		availableTargetsCastMagic6[1] = 0;
		availableTargetsCastMagic7[1] = 0;
		availableTargetsCastMagic8[1] = 0;
		//Baal
		playerAnimation[2] = "Baal";
		playerName[2] = "Baal";
		playerID[2] = 2;
		playerIsAvailable[2] = false;
		playerIsActivePartyMember[2] = false;
		playerExperience[2] = 0;
		playerLevel[2] = 1;		
		playerMaxHP[2] = 30;
		playerCurrentHP[2] = 30;
		playerMaxMP[2] = 20;
		playerCurrentMP[2] = 20;
		playerAttack[2] = 30;
		playerDefense[2] = 20;
		playerStrength[2] = 5;
		playerWillpower[2] = 10;
		playerStamina[2] = 10;
		playerSpeed[2] = 10;
		playerAlternativeFacts[2] = 0;
		// Slots 2 to 5 start with spell 0 enabled, while slots 0 and 1 start with no spells.
		playerCastMagic_0[2] = true;
		playerCastMagic_1[2] = false;
		playerCastMagic_2[2] = false;
		playerCastMagic_3[2] = false;
		playerCastMagic_4[2] = false;
		playerCastMagic_5[2] = false;
		playerCastMagic_6[2] = false;
		playerCastMagic_7[2] = false;
		playerCastMagic_8[2] = false;
		availableTargetsAttack[2] = 2;
		availableTargetsItem[2] = 0;
		availableTargetsCastMagic0[2] = 0;
		availableTargetsCastMagic1[2] = 0;
		availableTargetsCastMagic2[2] = 0;
		availableTargetsCastMagic3[2] = 0;
		availableTargetsCastMagic4[2] = 0;
		availableTargetsCastMagic5[2] = 0;
		availableTargetsCastMagic6[2] = 0;
		availableTargetsCastMagic7[2] = 0;
		availableTargetsCastMagic8[2] = 0;
		//Merkel
		playerAnimation[3] = "Merkel";
		playerName[3] = "Merkel";
		playerID[3] = 3;
		playerIsAvailable[3] = false;
		playerIsActivePartyMember[3] = false;
		playerExperience[3] = 0;
		playerLevel[3] = 1;		
		playerMaxHP[3] = 40;
		playerCurrentHP[3] = 40;
		playerMaxMP[3] = 15;
		playerCurrentMP[3] = 15;
		playerAttack[3] = 20;
		playerDefense[3] = 7;
		playerStrength[3] = 5;
		playerWillpower[3] = 10;
		playerStamina[3] = 10;
		playerSpeed[3] = 10;
		playerAlternativeFacts[3] = 0;
		playerCastMagic_0[3] = true;
		playerCastMagic_1[3] = false;
		playerCastMagic_2[3] = false;
		playerCastMagic_3[3] = false;
		playerCastMagic_4[3] = false;
		playerCastMagic_5[3] = false;
		playerCastMagic_6[3] = false;
		playerCastMagic_7[3] = false;
		playerCastMagic_8[3] = false;
		availableTargetsAttack[3] = 2;
		availableTargetsItem[3] = 0;
		availableTargetsCastMagic0[3] = 0;
		availableTargetsCastMagic1[3] = 0;
		availableTargetsCastMagic2[3] = 0;
		availableTargetsCastMagic3[3] = 0;
		availableTargetsCastMagic4[3] = 0;
		availableTargetsCastMagic5[3] = 0;
		availableTargetsCastMagic6[3] = 0;
		availableTargetsCastMagic7[3] = 0;
		availableTargetsCastMagic8[3] = 0;
		//Pepe
		playerAnimation[4] = "Pepe";
		playerName[4] = "Pepe";
		playerID[4] = 4;
		playerIsAvailable[4] = false;
		playerIsActivePartyMember[4] = false;
		playerExperience[4] = 0;
		playerLevel[4] = 1;		
		playerMaxHP[4] = 30;
		playerCurrentHP[4] = 30;
		playerMaxMP[4] = 20;
		playerCurrentMP[4] = 20;
		playerAttack[4] = 30;
		playerDefense[4] = 20;
		playerStrength[4] = 5;
		playerWillpower[4] = 10;
		playerStamina[4] = 10;
		playerSpeed[4] = 10;
		playerAlternativeFacts[4] = 0;
		playerCastMagic_0[4] = true;
		playerCastMagic_1[4] = false;
		playerCastMagic_2[4] = false;
		playerCastMagic_3[4] = false;
		playerCastMagic_4[4] = false;
		playerCastMagic_5[4] = false;
		playerCastMagic_6[4] = false;
		playerCastMagic_7[4] = false;
		playerCastMagic_8[4] = false;
		availableTargetsAttack[4] = 2;
		availableTargetsItem[4] = 0;
		availableTargetsCastMagic0[4] = 0;
		availableTargetsCastMagic1[4] = 0;
		availableTargetsCastMagic2[4] = 0;
		availableTargetsCastMagic3[4] = 0;
		availableTargetsCastMagic4[4] = 0;
		availableTargetsCastMagic5[4] = 0;
		availableTargetsCastMagic6[4] = 0;
		availableTargetsCastMagic7[4] = 0;
		availableTargetsCastMagic8[4] = 0;
		//Luigi
		playerAnimation[5] = "Luigi";
		playerName[5] = "Luigi";
		playerID[5] = 5;
		playerIsAvailable[5] = false;
		playerIsActivePartyMember[5] = false;
		playerExperience[5] = 0;
		playerLevel[5] = 1;		
		playerMaxHP[5] = 30;
		playerCurrentHP[5] = 30;
		playerMaxMP[5] = 20;
		playerCurrentMP[5] = 20;
		playerAttack[5] = 30;
		playerDefense[5] = 20;
		playerStrength[5] = 5;
		playerWillpower[5] = 10;
		playerStamina[5] = 10;
		playerSpeed[5] = 10;
		playerAlternativeFacts[5] = 0;
		playerCastMagic_0[5] = true;
		playerCastMagic_1[5] = false;
		playerCastMagic_2[5] = false;
		playerCastMagic_3[5] = false;
		playerCastMagic_4[5] = false;
		playerCastMagic_5[5] = false;
		playerCastMagic_6[5] = false;
		playerCastMagic_7[5] = false;
		playerCastMagic_8[5] = false;
		availableTargetsAttack[5] = 2;
		availableTargetsItem[5] = 0;
		availableTargetsCastMagic0[5] = 0;
		availableTargetsCastMagic1[5] = 0;
		availableTargetsCastMagic2[5] = 0;
		availableTargetsCastMagic3[5] = 0;
		availableTargetsCastMagic4[5] = 0;
		availableTargetsCastMagic5[5] = 0;
		availableTargetsCastMagic6[5] = 0;
		availableTargetsCastMagic7[5] = 0;
		availableTargetsCastMagic8[5] = 0;
		//Sickly Shadow
		availableTargetsAttack[10] = 2;
		availableTargetsItem[10] = 0;
		availableTargetsCastMagic0[10] = 0;
		availableTargetsCastMagic1[10] = 0;
		availableTargetsCastMagic2[10] = 0;
		availableTargetsCastMagic3[10] = 0;
		availableTargetsCastMagic4[10] = 0;
		availableTargetsCastMagic5[10] = 0;
		availableTargetsCastMagic6[10] = 0;
		availableTargetsCastMagic7[10] = 0;
		availableTargetsCastMagic8[10] = 0;
		playerAnimation[10] = "SicklyShadow";
		// A single-space name, the same as in createDebugChars.
		playerName[10] = " ";
		playerID[10] = 10;
		playerIsAvailable[10] = true;
		playerIsActivePartyMember[10] = true;
		playerExperience[10] = 1;
		playerLevel[10] = 1;		
		playerMaxHP[10] = 0;
		playerCurrentHP[10] = 0;
		playerMaxMP[10] = 0;
		playerCurrentMP[10] = 0;
		playerAttack[10] = 1;
		playerDefense[10] = 1;
		playerStrength[10] = 5;
		playerWillpower[10] = 101000;
		playerStamina[10] = 1;
		playerSpeed[10] = -1;
		playerAlternativeFacts[10] = 1;
		playerCastMagic_0[10] = true;
		playerCastMagic_1[10] = true;
		playerCastMagic_2[10] = true;
		playerCastMagic_3[10] = true;
		playerCastMagic_4[10] = true;
		playerCastMagic_5[10] = true;
		playerCastMagic_6[10] = true;
		playerCastMagic_7[10] = true;
		playerCastMagic_8[10] = true;
	}

	/// <summary>
	/// Builds a test state in three steps. Slots 0 and 1 get their own stats, createDebugChars
	/// fills slots 8–10, and then the count is set to 4 and the positions to slots 0, 8, 8 and 9.
	/// Slots 2–7 are not touched. A later initTutorial call would rewrite slots 0–5 and 10, the
	/// positions and the count, but would leave slots 8 and 9 as set here.
	/// </summary>
	public static void initDebug(){
		//Donald
		availableTargetsAttack[0] = 2;
		availableTargetsItem[0] = 0;
		availableTargetsCastMagic0[0] = 0;
		availableTargetsCastMagic1[0] = 0;
		availableTargetsCastMagic2[0] = 0;
		availableTargetsCastMagic3[0] = 0;
		availableTargetsCastMagic4[0] = 0;
		availableTargetsCastMagic5[0] = 0;
		availableTargetsCastMagic6[0] = 0;
		availableTargetsCastMagic7[0] = 0;
		availableTargetsCastMagic8[0] = 0;
		playerAnimation[0] = "TrumpNormal";
		// Slot 0 gets a longer display name here than in the other presets.
		playerName[0] = "Donald J. Trump";
		playerID[0] = 0;
		playerIsAvailable[0] = true;
		playerIsActivePartyMember[0] = true;
		playerExperience[0] = 6;
		playerLevel[0] = 1;
		playerMaxHP[0] = 40;
		playerCurrentHP[0] = 40;
		playerMaxMP[0] = 2;
		playerCurrentMP[0] = 2;
		// Attack 669, against 15 in createFullParty and 22 in initTutorial, together with 6
		// experience at level 1.
		playerAttack[0] = 669;
		playerDefense[0] = 5;
		playerStrength[0] = 5;
		playerWillpower[0] = 10;
		playerStamina[0] = 5;
		playerSpeed[0] = 20;
		playerAlternativeFacts[0] = 25;
		playerCastMagic_0[0] = true;
		playerCastMagic_1[0] = false;
		playerCastMagic_2[0] = false;
		playerCastMagic_3[0] = false;
		playerCastMagic_4[0] = false;
		playerCastMagic_5[0] = false;
		playerCastMagic_6[0] = false;
		playerCastMagic_7[0] = false;
		playerCastMagic_8[0] = false;

		//Baal
		availableTargetsAttack[1] = 2;
		availableTargetsItem[1] = 0;
		availableTargetsCastMagic0[1] = 0;
		availableTargetsCastMagic1[1] = 0;
		availableTargetsCastMagic2[1] = 0;
		availableTargetsCastMagic3[1] = 0;
		availableTargetsCastMagic4[1] = 0;
		availableTargetsCastMagic5[1] = 0;
		availableTargetsCastMagic6[1] = 0;
		availableTargetsCastMagic7[1] = 0;
		availableTargetsCastMagic8[1] = 0;
		// Slot 1 uses the same animation and name as in createFullParty, while initTutorial puts a
		// different character in slot 1. Here it is available but not active, unlike in either of
		// those presets.
		playerAnimation[1] = "BaalNormal";
		playerName[1] = "Baal";
		playerID[1] = 1;
		playerIsAvailable[1] = true;
		playerIsActivePartyMember[1] = false;
		playerExperience[1] = 10;
		playerLevel[1] = 1;
		playerMaxHP[1] = 50;
		playerCurrentHP[1] = 50;
		playerMaxMP[1] = 10;
		playerCurrentMP[1] = 10;
		playerAttack[1] = 30;
		playerDefense[1] = 20;
		playerStrength[1] = 15;
		playerWillpower[1] = 10;
		playerStamina[1] = 10;
		playerSpeed[1] = 10;
		playerAlternativeFacts[1] = 0;
		playerCastMagic_0[1] = true;
		playerCastMagic_1[1] = false;
		playerCastMagic_2[1] = false;
		playerCastMagic_3[1] = false;
		playerCastMagic_4[1] = false;
		playerCastMagic_5[1] = false;
		playerCastMagic_6[1] = false;
		playerCastMagic_7[1] = false;
		playerCastMagic_8[1] = false;

		// Fills slots 8, 9 and 10. It sets slot 10's active flag to false, so after this call slot
		// 10 is no longer marked active, even if initTutorial ran before.
		createDebugChars();
		// Set directly to 4 to match the four positions assigned next. It is not counted from the
		// active flags, and among the slots this method writes only slot 0 has that flag true.
		numberOfActivePartyMembers = 4;
		initStrangeFallbackPartyBattleId();
	}

	/// <summary>
	/// Writes slots 0–3 with the set of characters that use the Normal animation names, with only
	/// slot 0 available and active. It does not touch partyIDBattle, numberOfActivePartyMembers or
	/// slots 4–10, so the battle lineup and the count stay as an earlier preset left them.
	/// </summary>
	public static void createFullParty(){
		availableTargetsAttack[0] = 2;
		availableTargetsItem[0] = 0;
		availableTargetsCastMagic0[0] = 0;
		availableTargetsCastMagic1[0] = 0;
		availableTargetsCastMagic2[0] = 0;
		availableTargetsCastMagic3[0] = 0;
		availableTargetsCastMagic4[0] = 0;
		availableTargetsCastMagic5[0] = 0;
		availableTargetsCastMagic6[0] = 0;
		availableTargetsCastMagic7[0] = 0;
		availableTargetsCastMagic8[0] = 0;
		playerAnimation[0] = "TrumpNormal";
		playerName[0] = "Trump";
		playerID[0] = 0;
		playerIsAvailable[0] = true;
		playerIsActivePartyMember[0] = true;
		playerExperience[0] = 0;
		playerLevel[0] = 1;		
		playerMaxHP[0] = 40;
		playerCurrentHP[0] = 40;
		playerMaxMP[0] = 2;
		playerCurrentMP[0] = 2;
		playerAttack[0] = 15;
		playerDefense[0] = 5;
		playerStrength[0] = 5;
		playerWillpower[0] = 10;
		playerStamina[0] = 5;
		playerSpeed[0] = 20;
		playerAlternativeFacts[0] = 25;
		// Unlike initTutorial, this preset starts slot 0 with spell 0 enabled.
		playerCastMagic_0[0] = true;
		playerCastMagic_1[0] = false;
		playerCastMagic_2[0] = false;
		playerCastMagic_3[0] = false;
		playerCastMagic_4[0] = false;
		playerCastMagic_5[0] = false;
		playerCastMagic_6[0] = false;
		playerCastMagic_7[0] = false;
		playerCastMagic_8[0] = false;
		
		availableTargetsAttack[1] = 2;
		availableTargetsItem[1] = 0;
		availableTargetsCastMagic0[1] = 0;
		availableTargetsCastMagic1[1] = 0;
		availableTargetsCastMagic2[1] = 0;
		availableTargetsCastMagic3[1] = 0;
		availableTargetsCastMagic4[1] = 0;
		availableTargetsCastMagic5[1] = 0;
		availableTargetsCastMagic6[1] = 0;
		availableTargetsCastMagic7[1] = 0;
		availableTargetsCastMagic8[1] = 0;
		playerAnimation[1] = "BaalNormal";
		playerName[1] = "Baal";
		playerID[1] = 1;
		playerIsAvailable[1] = false;
		playerIsActivePartyMember[1] = false;
		playerExperience[1] = 1;
		playerLevel[1] = 1;
		playerMaxHP[1] = 50;
		playerCurrentHP[1] = 50;
		playerMaxMP[1] = 10;
		playerCurrentMP[1] = 10;
		playerAttack[1] = 30;
		playerDefense[1] = 20;
		// Willpower is written before strength in this block; the order of these writes has no
		// effect.
		playerWillpower[1] = 10;
		playerStrength[1] = 5;
		playerStamina[1] = 10;
		playerSpeed[1] = 10;
		playerAlternativeFacts[1] = 0;
		playerCastMagic_0[1] = true;
		playerCastMagic_1[1] = false;
		playerCastMagic_2[1] = false;
		playerCastMagic_3[1] = false;
		playerCastMagic_4[1] = false;
		playerCastMagic_5[1] = false;
		playerCastMagic_6[1] = false;
		playerCastMagic_7[1] = false;
		playerCastMagic_8[1] = false;
		
		//Pence
		availableTargetsAttack[2] = 2;
		availableTargetsItem[2] = 0;
		availableTargetsCastMagic0[2] = 0;
		availableTargetsCastMagic1[2] = 0;
		availableTargetsCastMagic2[2] = 0;
		availableTargetsCastMagic3[2] = 0;
		availableTargetsCastMagic4[2] = 0;
		availableTargetsCastMagic5[2] = 0;
		availableTargetsCastMagic6[2] = 0;
		availableTargetsCastMagic7[2] = 0;
		availableTargetsCastMagic8[2] = 0;
		playerAnimation[2] = "PenceNormal";
		playerName[2] = "Pence";
		playerID[2] = 2;
		playerIsAvailable[2] = false;
		playerIsActivePartyMember[2] = false;
		playerExperience[2] = 2;
		playerLevel[2] = 1;
		playerMaxHP[2] = 30;
		playerCurrentHP[2] = 30;
		playerMaxMP[2] = 20;
		playerCurrentMP[2] = 20;
		playerAttack[2] = 30;
		playerDefense[2] = 20;
		playerStrength[2] = 5;
		playerWillpower[2] = 10;
		playerStamina[2] = 10;
		playerSpeed[2] = 10;
		playerAlternativeFacts[2] = 0;
		playerCastMagic_0[2] = true;
		playerCastMagic_1[2] = false;
		playerCastMagic_2[2] = false;
		playerCastMagic_3[2] = false;
		playerCastMagic_4[2] = false;
		playerCastMagic_5[2] = false;
		playerCastMagic_6[2] = false;
		playerCastMagic_7[2] = false;
		playerCastMagic_8[2] = false;
		
		//Putin
		availableTargetsAttack[3] = 2;
		availableTargetsItem[3] = 0;
		availableTargetsCastMagic0[3] = 0;
		availableTargetsCastMagic1[3] = 0;
		availableTargetsCastMagic2[3] = 0;
		availableTargetsCastMagic3[3] = 0;
		availableTargetsCastMagic4[3] = 0;
		availableTargetsCastMagic5[3] = 0;
		availableTargetsCastMagic6[3] = 0;
		availableTargetsCastMagic7[3] = 0;
		availableTargetsCastMagic8[3] = 0;
		playerAnimation[3] = "PutinNormal";
		playerName[3] = "Putin";
		playerID[3] = 3;
		playerIsAvailable[3] = false;
		playerIsActivePartyMember[3] = false;
		playerExperience[3] = 3;
		playerLevel[3] = 1;
		playerMaxHP[3] = 50;
		playerCurrentHP[3] = 50;
		playerMaxMP[3] = 10;
		playerCurrentMP[3] = 10;
		playerAttack[3] = 30;
		playerDefense[3] = 20;
		playerStrength[3] = 15;
		playerWillpower[3] = 10;
		playerStamina[3] = 10;
		playerSpeed[3] = 10;
		playerAlternativeFacts[3] = 0;
		playerCastMagic_0[3] = true;
		playerCastMagic_1[3] = false;
		playerCastMagic_2[3] = false;
		playerCastMagic_3[3] = false;
		playerCastMagic_4[3] = false;
		playerCastMagic_5[3] = false;
		playerCastMagic_6[3] = false;
		playerCastMagic_7[3] = false;
		playerCastMagic_8[3] = false;
	}

	/// <summary>
	/// Fills slots 8, 9 and 10 with extreme test values. Slot 8 is available but not active, at
	/// level 99 with 500 HP and MP and zero attack, defense and speed. Slot 9 is not available and
	/// has 100000 MP and willpower. All nine spells are enabled in each slot. It writes no other
	/// slot and neither the count nor the positions; initDebug calls
	/// initStrangeFallbackPartyBattleId after it to put slots 8 and 9 into battle.
	/// </summary>
	public static void createDebugChars(){
		availableTargetsAttack[8] = 2;
		availableTargetsItem[8] = 0;
		availableTargetsCastMagic0[8] = 0;
		availableTargetsCastMagic1[8] = 0;
		availableTargetsCastMagic2[8] = 0;
		availableTargetsCastMagic3[8] = 0;
		availableTargetsCastMagic4[8] = 0;
		availableTargetsCastMagic5[8] = 0;
		availableTargetsCastMagic6[8] = 0;
		availableTargetsCastMagic7[8] = 0;
		availableTargetsCastMagic8[8] = 0;
		playerAnimation[8] = "BlobBob";
		playerName[8] = "Passive Blob Bob";
		playerID[8] = 8;
		playerIsAvailable[8] = true;
		playerIsActivePartyMember[8] = false;
		// Experience and level are set independently: 69 experience at level 99 shows that no link
		// between them is enforced here.
		playerExperience[8] = 69;
		playerLevel[8] = 99;
		playerMaxHP[8] = 500;
		playerCurrentHP[8] = 500;
		playerMaxMP[8] = 500;
		playerCurrentMP[8] = 500;
		playerAttack[8] = 0;
		playerDefense[8] = 0;
		playerStrength[8] = 5;
		playerWillpower[8] = 0;
		playerStamina[8] = 0;
		playerSpeed[8] = 0;
		playerAlternativeFacts[8] = 0;
		playerCastMagic_0[8] = true;
		playerCastMagic_1[8] = true;
		playerCastMagic_2[8] = true;
		playerCastMagic_3[8] = true;
		playerCastMagic_4[8] = true;
		playerCastMagic_5[8] = true;
		playerCastMagic_6[8] = true;
		playerCastMagic_7[8] = true;
		playerCastMagic_8[8] = true;
		
		availableTargetsAttack[9] = 2;
		availableTargetsItem[9] = 0;
		availableTargetsCastMagic0[9] = 0;
		availableTargetsCastMagic1[9] = 0;
		availableTargetsCastMagic2[9] = 0;
		availableTargetsCastMagic3[9] = 0;
		availableTargetsCastMagic4[9] = 0;
		availableTargetsCastMagic5[9] = 0;
		availableTargetsCastMagic6[9] = 0;
		availableTargetsCastMagic7[9] = 0;
		availableTargetsCastMagic8[9] = 0;
		playerAnimation[9] = "TrumpCthulu";
		playerName[9] = "CthuluTrump";
		playerID[9] = 9;
		playerIsAvailable[9] = false;
		playerIsActivePartyMember[9] = false;
		playerExperience[9] = 666;
		playerLevel[9] = 99;
		playerMaxHP[9] = 500;
		playerCurrentHP[9] = 500;
		playerMaxMP[9] = 100000;
		playerCurrentMP[9] = 100000;
		playerAttack[9] = 30;
		playerDefense[9] = 20;
		playerStrength[9] = 5;
		playerWillpower[9] = 100000;
		playerStamina[9] = 10;
		playerSpeed[9] = 0;
		playerAlternativeFacts[9] = 100;
		playerCastMagic_0[9] = true;
		playerCastMagic_1[9] = true;
		playerCastMagic_2[9] = true;
		playerCastMagic_3[9] = true;
		playerCastMagic_4[9] = true;
		playerCastMagic_5[9] = true;
		playerCastMagic_6[9] = true;
		playerCastMagic_7[9] = true;
		playerCastMagic_8[9] = true;


		//Sickly Shadow
		availableTargetsAttack[10] = 2;
		availableTargetsItem[10] = 0;
		availableTargetsCastMagic0[10] = 0;
		availableTargetsCastMagic1[10] = 0;
		availableTargetsCastMagic2[10] = 0;
		availableTargetsCastMagic3[10] = 0;
		availableTargetsCastMagic4[10] = 0;
		availableTargetsCastMagic5[10] = 0;
		availableTargetsCastMagic6[10] = 0;
		availableTargetsCastMagic7[10] = 0;
		availableTargetsCastMagic8[10] = 0;
		playerAnimation[10] = "SicklyShadow";
		playerName[10] = " ";
		playerID[10] = 10;
		playerIsAvailable[10] = true;
		playerIsActivePartyMember[10] = false;
		playerExperience[10] = 1;
		playerLevel[10] = 1;		
		// Slot 10 gets max HP and MP of 1 with current values of -1, so current sits below zero
		// and below max. In initTutorial both values are 0.
		playerMaxHP[10] = 1;
		playerCurrentHP[10] = -1;
		playerMaxMP[10] = 1;
		playerCurrentMP[10] = -1;
		playerAttack[10] = 1;
		playerDefense[10] = 1;
		playerStrength[10] = 5;
		playerWillpower[10] = 101000;
		playerStamina[10] = 1;
		playerSpeed[10] = -1;
		playerAlternativeFacts[10] = 1;
		playerCastMagic_0[10] = true;
		playerCastMagic_1[10] = true;
		playerCastMagic_2[10] = true;
		playerCastMagic_3[10] = true;
		playerCastMagic_4[10] = true;
		playerCastMagic_5[10] = true;
		playerCastMagic_6[10] = true;
		playerCastMagic_7[10] = true;
		playerCastMagic_8[10] = true;
	}

	public static void initAlmostEmptySlots(){
		for(int x=0;x<4;x++){
			if(partyIDBattle == null){
				partyIDBattle[0] = 10;	
			}
		}
	}

	/// <summary>
	/// Sets the four battle positions to slots 0, 8, 8 and 9, so slot 8 fills two positions. It
	/// only stores indexes, and the stats come from whatever those slots hold when they are read.
	/// If createDebugChars has not run, slots 8 and 9 still hold array defaults: null names and
	/// animations, 0 for every stat and false for every flag.
	/// </summary>
	public static void initStrangeFallbackPartyBattleId(){
		partyIDBattle[0] = 0; //Trump
		partyIDBattle[1] = 8; //Passive Blob Bob
		partyIDBattle[2] = 8; //Passive Blob Bob
		partyIDBattle[3] = 9; //CthuluTrump
	}
}
