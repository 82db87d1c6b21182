/*
 * Holds the party's coins and one count per item as plain public int fields, so the save code can
 * serialize the whole inventory as one flat record. An item with no field here has no place in the
 * save.
 */
using System;

//Savegame des Inventars, siehe: GameDataBackpack
[Serializable]
public class SavegameBackpack
{
	public int partyCoins;

	public int steak_raw;
	public int steak_burned;
	public int ketchup;
	public int steak_with_ketchup;

	public int potion_hp_small;
	public int potion_hp_medium;
	public int potion_hp_large;

	public int potion_mp_small;
	public int potion_mp_medium;
	public int potion_mp_large;

	public int pences_patented_fairy_dust;
	public int smellingSalts;
	public int antidote;
	public int eyedrop;
	public int dietpill;
	public int dietcola;
	public int methamphetamine;

	public int tent;
	public int lubricant;

	public int weapon_1;
	public int weapon_2;
	public int weapon_3;
	public int weapon_4;
	public int weapon_5;

	public int armor_1;
	public int armor_2;
	public int armor_3;
	public int armor_4;
	public int armor_5;

	public int belt_1;
	public int belt_2;
	public int belt_3;
	public int belt_4;
	public int belt_5;
}
