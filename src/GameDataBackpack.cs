/*
 * Holds the party's inventory as process-wide static integer counters, one per item kind plus a
 * coin total, so any script can read or change them without an instance. initTutorial resets every
 * counter to zero. addItem and substractItem change one counter, chosen by a string equal to the
 * field's name. Only seven names are routed that way, so every other counter, coins included, must
 * be changed by writing the field directly.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Xml.Serialization;

[System.Serializable]
public static class GameDataBackpack
{
	public static int partyCoins;
	
	public static int steak_raw;
	public static int steak_burned;
	public static int ketchup;
	public static int steak_with_ketchup;
	
	public static int potion_hp_small;
	public static int potion_hp_medium;
	public static int potion_hp_large;
		
	public static int potion_mp_small;
	public static int potion_mp_medium;
	public static int potion_mp_large;
	
	public static int pences_patented_fairy_dust;
	public static int smellingSalts;
	public static int antidote;
	public static int eyedrop;
	public static int dietpill;
	public static int dietcola;
	public static int methamphetamine;
	
	public static int tent;
	public static int lubricant;

	/// <summary>
	/// Equipment counts, numbered one to five per slot kind; none of these can be reached through
	/// the string-based add or subtract methods.
	/// </summary>
	public static int weapon_1;
	public static int weapon_2;
	public static int weapon_3;
	public static int weapon_4;
	public static int weapon_5;
	
	public static int armor_1;
	public static int armor_2;
	public static int armor_3;
	public static int armor_4;
	public static int armor_5;
	
	public static int belt_1;
	public static int belt_2;
	public static int belt_3;
	public static int belt_4;
	public static int belt_5;

	/// <summary>
	/// Zeroes every counter, coins included. Static ints already start at zero when the class
	/// loads, so this call matters when a new game starts after earlier play in the same process
	/// has changed the values.
	/// </summary>
	public static void initTutorial()
	{
		GameDataBackpack.partyCoins = 0;
	
		GameDataBackpack.steak_raw = 0;
		GameDataBackpack.steak_burned = 0;
		GameDataBackpack.ketchup = 0;
		GameDataBackpack.steak_with_ketchup = 0;

		GameDataBackpack.potion_hp_small = 0;
		GameDataBackpack.potion_hp_medium = 0;
		GameDataBackpack.potion_hp_large = 0;

		GameDataBackpack.potion_mp_small = 0;
		GameDataBackpack.potion_mp_medium = 0;
		GameDataBackpack.potion_mp_large = 0;

		GameDataBackpack.pences_patented_fairy_dust = 0;
		GameDataBackpack.smellingSalts = 0;
		GameDataBackpack.antidote = 0;
		GameDataBackpack.eyedrop = 0;
		GameDataBackpack.dietpill = 0;
		GameDataBackpack.dietcola = 0;
		GameDataBackpack.methamphetamine = 0;

		GameDataBackpack.tent = 0;
		GameDataBackpack.lubricant = 0;
				
		GameDataBackpack.weapon_1 = 0;
		GameDataBackpack.weapon_2 = 0;
		GameDataBackpack.weapon_3 = 0;
		GameDataBackpack.weapon_4 = 0;
		GameDataBackpack.weapon_5 = 0;
		GameDataBackpack.armor_1 = 0;
		GameDataBackpack.armor_2 = 0;
		GameDataBackpack.armor_3 = 0;
		GameDataBackpack.armor_4 = 0;
		GameDataBackpack.armor_5 = 0;
		GameDataBackpack.belt_1 = 0;
		GameDataBackpack.belt_2 = 0;
		GameDataBackpack.belt_3 = 0;
		GameDataBackpack.belt_4 = 0;
		GameDataBackpack.belt_5 = 0;
	}

	/// <summary>
	/// Adds itemCount to the field whose name exactly matches itemName, case-sensitively. No limit
	/// is applied, and a negative count lowers the total. A name outside the seven cases, such as
	/// "potion_hp_large", or a null name falls to the default case and changes nothing, with no
	/// error. Example: with potion_hp_small at 2, addItem("potion_hp_small", 3) leaves it at 5.
	/// </summary>
	public static void addItem(string itemName, int itemCount)
	{
		switch (itemName)
		{
		case "potion_hp_small":
			GameDataBackpack.potion_hp_small += itemCount;
			break;
		case "potion_mp_small":
			GameDataBackpack.potion_mp_small += itemCount;
			break;
		case "potion_hp_medium":
			GameDataBackpack.potion_hp_medium += itemCount;
			break;
		case "potion_mp_medium":
			GameDataBackpack.potion_mp_medium += itemCount;
			break;
		case "smellingSalts":
			GameDataBackpack.smellingSalts += itemCount;
			break;
		case "dietpill":
			GameDataBackpack.dietpill += itemCount;
			break;
		case "dietcola":
			GameDataBackpack.dietcola += itemCount;
			break;
		default:
			//do nothing
			break;
		}
	}

	
	/// <summary>
	/// Mirror of addItem for the same seven names, but subtracting. Nothing checks the current
	/// count, so removing more than is held goes below zero: with dietpill at 1,
	/// substractItem("dietpill", 2) leaves -1.
	/// </summary>
	public static void substractItem(string itemName, int itemCount)
	{
		switch (itemName)
		{
		case "potion_hp_small":
			GameDataBackpack.potion_hp_small -= itemCount;
			break;
		case "potion_mp_small":
			GameDataBackpack.potion_mp_small -= itemCount;
			break;
		case "potion_hp_medium":
			GameDataBackpack.potion_hp_medium -= itemCount;
			break;
		case "potion_mp_medium":
			GameDataBackpack.potion_mp_medium -= itemCount;
			break;
		case "smellingSalts":
			GameDataBackpack.smellingSalts -= itemCount;
			break;
		case "dietpill":
			GameDataBackpack.dietpill -= itemCount;
			break;
		case "dietcola":
			GameDataBackpack.dietcola -= itemCount;
			break;
		default:
			//do nothing
			break;
		}
	}
}
