/*
 * Describes the current battle's enemies as static parallel arrays of length six, where one index
 * across all arrays is one monster: its ID and animation keys, display name, stats, spell costs
 * and names, and carried amounts. The scalar fields hold settings for the battle as a whole, such
 * as round counts, a quest name and positions. createSixMonsters fills all six slots and must run
 * before the arrays are read; otherwise strings are null and numbers are zero.
 */
using UnityEngine;
using System.Xml.Serialization;

public static class GameDataMonsters
{
	/// <summary>
	/// Matches the array length of six, but each array is sized by its own literal, so changing
	/// this value alone does not resize anything.
	/// </summary>
	public static int numberOfMonsters = 6;
	
	public static string[] monsterID = new string[6];
	public static string[] monsterAnimation = new string[6];
	public static string[] monsterName = new string[6];
	public static bool[] monsterIsStupid = new bool[6];
	public static bool[] monsterIsAlive = new bool[6];
	/// <summary>
	/// Each monster keeps a maximum and a current value for HP and MP. createSixMonsters sets both
	/// to the same value, 20 and 2, so every slot starts full.
	/// </summary>
	public static int[] monsterMaxHP = new int[6];
	public static int[] monsterCurrentHP = new int[6];
	public static int[] monsterMaxMP = new int[6];
	public static int[] monsterCurrentMP = new int[6];
	public static int[] monsterAttack = new int[6];
	public static int[] monsterDefense = new int[6];
	public static int[] monsterWillpower = new int[6];
	public static int[] monsterStamina = new int[6];
	public static int[] monsterSpeed = new int[6];
	public static int[] monsterCostSpell0 = new int[6];
	public static int[] monsterCostSpell1 = new int[6];
	public static int[] monsterCostSpell2 = new int[6];
	public static string[] monsterNameSpell0 = new string[6];
	public static string[] monsterNameSpell1 = new string[6];
	public static string[] monsterNameSpell2 = new string[6];
	public static int[] monsterCarryXP = new int[6];
	public static int[] monsterCarryGil = new int[6];
	public static int[] monsterCarryItem = new int[6];
	
	/// <summary>
	/// Battle-wide settings that nothing in this class assigns, so they keep their defaults (false,
	/// null or zero) until set elsewhere.
	/// </summary>
	public static bool winningEndsBattle;
	public static string battleName;
	public static int presentRound;
	public static int numberOfRounds;
	public static string battleConfig;
	public static string questName;
	public static int background;
	public static int partyPosition;
	public static int enemyPosition;
	
	/// <summary>
	/// Writes slots 0 to 5 from one fixed template: 20 HP, 2 MP, attack 10, defense, willpower and
	/// stamina 3, speed 4, spell costs 0, carried XP and gil 10, and carried item 1. Every slot is
	/// marked alive, so calling it again restores all the fields it writes. The spell name arrays
	/// are never assigned here and stay null.
	/// </summary>
	public static void createSixMonsters()
	{
		monsterID[0] = "Average_Mexican";
		monsterAnimation[0] = "MexicanAverage";
		monsterName[0] = "Average Mexican";
		monsterIsStupid[0] = true;
		monsterIsAlive[0] = true;
		monsterMaxHP[0] = 20;
		monsterCurrentHP[0] = 20;
		monsterMaxMP[0] = 2;
		monsterCurrentMP[0] = 2;
		monsterAttack[0] = 10;
		monsterDefense[0] = 3;
		monsterWillpower[0] = 3;
		monsterStamina[0] = 3;
		monsterSpeed[0] = 4;
		monsterCostSpell0[0] = 0;
		monsterCostSpell1[0] = 0;
		monsterCostSpell2[0] = 0;
		monsterCarryXP[0] = 10;
		monsterCarryGil[0] = 10;
		monsterCarryItem[0] = 1;

		// Slots 1 onward repeat slot 0's values and change only monsterName, so each enemy shows
		// its own label while sharing the same ID and animation key.
		monsterID[1] = "Average_Mexican";
		monsterAnimation[1] = "MexicanAverage";
		monsterName[1] = "Miguel";
		monsterIsStupid[1] = true;
		monsterIsAlive[1] = true;
		monsterMaxHP[1] = 20;
		monsterCurrentHP[1] = 20;
		monsterMaxMP[1] = 2;
		monsterCurrentMP[1] = 2;
		monsterAttack[1] = 10;
		monsterDefense[1] = 3;
		monsterWillpower[1] = 3;
		monsterStamina[1] = 3;
		monsterSpeed[1] = 4;
		monsterCostSpell0[1] = 0;
		monsterCostSpell1[1] = 0;
		monsterCostSpell2[1] = 0;
		monsterCarryXP[1] = 10;
		monsterCarryGil[1] = 10;
		monsterCarryItem[1] = 1;
		
		monsterID[2] = "Average_Mexican";
		monsterAnimation[2] = "MexicanAverage";
		monsterName[2] = "Gonzo";
		monsterIsStupid[2] = true;
		monsterIsAlive[2] = true;
		monsterMaxHP[2] = 20;
		monsterCurrentHP[2] = 20;
		monsterMaxMP[2] = 2;
		monsterCurrentMP[2] = 2;
		monsterAttack[2] = 10;
		monsterDefense[2] = 3;
		monsterWillpower[2] = 3;
		monsterStamina[2] = 3;
		monsterSpeed[2] = 4;
		monsterCostSpell0[2] = 0;
		monsterCostSpell1[2] = 0;
		monsterCostSpell2[2] = 0;
		monsterCarryXP[2] = 10;
		monsterCarryGil[2] = 10;
		monsterCarryItem[2] = 1;
		
		monsterID[3] = "Average_Mexican";
		monsterAnimation[3] = "MexicanAverage";
		monsterName[3] = "Cerveza";
		monsterIsStupid[3] = true;
		monsterIsAlive[3] = true;
		monsterMaxHP[3] = 20;
		monsterCurrentHP[3] = 20;
		monsterMaxMP[3] = 2;
		monsterCurrentMP[3] = 2;
		monsterAttack[3] = 10;
		monsterDefense[3] = 3;
		monsterWillpower[3] = 3;
		monsterStamina[3] = 3;
		monsterSpeed[3] = 4;
		monsterCostSpell0[3] = 0;
		monsterCostSpell1[3] = 0;
		monsterCostSpell2[3] = 0;
		monsterCarryXP[3] = 10;
		monsterCarryGil[3] = 10;
		monsterCarryItem[3] = 1;
		
		monsterID[4] = "Average_Mexican";
		monsterAnimation[4] = "MexicanAverage";
		monsterName[4] = "Tatas de la playa";
		monsterIsStupid[4] = true;
		monsterIsAlive[4] = true;
		monsterMaxHP[4] = 20;
		monsterCurrentHP[4] = 20;
		monsterMaxMP[4] = 2;
		monsterCurrentMP[4] = 2;
		monsterAttack[4] = 10;
		monsterDefense[4] = 3;
		monsterWillpower[4] = 3;
		monsterStamina[4] = 3;
		monsterSpeed[4] = 4;
		monsterCostSpell0[4] = 0;
		monsterCostSpell1[4] = 0;
		monsterCostSpell2[4] = 0;
		monsterCarryXP[4] = 10;
		monsterCarryGil[4] = 10;
		monsterCarryItem[4] = 1;
		
		monsterID[5] = "Average_Mexican";
		monsterAnimation[5] = "MexicanAverage";
		monsterName[5] = "El Kartoffel";
		monsterIsStupid[5] = true;
		monsterIsAlive[5] = true;
		monsterMaxHP[5] = 20;
		monsterCurrentHP[5] = 20;
		monsterMaxMP[5] = 2;
		monsterCurrentMP[5] = 2;
		monsterAttack[5] = 10;
		monsterDefense[5] = 3;
		monsterWillpower[5] = 3;
		monsterStamina[5] = 3;
		monsterSpeed[5] = 4;
		monsterCostSpell0[5] = 0;
		monsterCostSpell1[5] = 0;
		monsterCostSpell2[5] = 0;
		monsterCarryXP[5] = 10;
		monsterCarryGil[5] = 10;
		monsterCarryItem[5] = 1;
	}
}
