/*
 * Holds a starting game state as public fields with no methods. It covers a player position, party
 * size and world map name, and five party member slots numbered 0 to 4. It also covers counts of
 * owned weapons, armor, items and misc goods, backpack capacity, and the gear each slot has
 * equipped. Unity serializes these public fields, so values saved on a component in a scene or
 * prefab replace the initializers here, and renaming a field drops its saved value.
 */
using UnityEngine;

public class StartGetVariables : MonoBehaviour
{
	/// <summary>
	/// The Vector3 and the three floats all start at zero, and nothing in this class keeps them in
	/// step.
	/// </summary>
	public Vector3 playerPosition;
	
	public float posX;
	public float posY;
	public float posZ;
	
	/////////////////////////////
	///-----PARTY MEMBERS-----///
	/////////////////////////////
	
	//-----PARTY MEMBER 0-----//
	
	//General Player Values
	public int numberOfPartyMembers = 1;
	/// <summary>
	/// Only slot 0 starts both available and active, which agrees with the party size default of 1
	/// above.
	/// </summary>
	public string activeWorldmap = "debug";
	
	
	/// <summary>
	/// Each party slot repeats one layout: a name, two availability flags, level and XP, max and
	/// current HP and MP, five stats, an alternativeFacts value with its raise flag, and nine spell
	/// flags.
	/// </summary>
	public string player_0_name = "Trump";
	
	/// <summary>
	/// Slot 0 is the only one with both flags true by default.
	/// </summary>
	public bool player_0_isAvailable = true;
	public bool player_0_activePartyMember = true;
	
	/// <summary>
	/// Every slot starts at level 1 with 0 XP.
	/// </summary>
	public int player_0_level = 1;
	public int player_0_experience = 0;
	
	/// <summary>
	/// Current HP and MP equal the maxima in every slot, so each member starts full, here 50 of 50
	/// HP and 2 of 2 MP.
	/// </summary>
	public int player_0_maxHP = 50;
	public int player_0_currentHP = 50;
	public int player_0_maxMP = 2;
	public int player_0_currentMP = 2;
	
	public int player_0_attack = 20; //=strength
	public int player_0_defense = 5; //=caluclated from armor and misc
	public int player_0_willpower = 20; //=MP
	public int player_0_stamina = 5; //=HP
	public int player_0_speed = 1;
	
	/// <summary>
	/// Across slots 0 to 4 these start at 40, 1, 10, 0 and 20, with the raise flag set only for
	/// slots 0 and 2.
	/// </summary>
	public int player_0_alternativeFacts = 40;
	public bool player_0_raiseAlternativeFacts = true; 
	
	/// <summary>
	/// Nine spell flags, indexed 0 to 8; in every slot only index 0 starts true.
	/// </summary>
	public bool player_0_castMagic_0 = true;
	public bool player_0_castMagic_1 = false;
	public bool player_0_castMagic_2 = false;
	public bool player_0_castMagic_3 = false;
	public bool player_0_castMagic_4 = false;
	public bool player_0_castMagic_5 = false;
	public bool player_0_castMagic_6 = false;
	public bool player_0_castMagic_7 = false;
	public bool player_0_castMagic_8 = false;
	
	
	//-----PARTY MEMBER 1-----//
	public string player_1_name = "Baal";
	
	/// <summary>
	/// Slots 1 to 4 start neither available nor active.
	/// </summary>
	public bool player_1_isAvailable = false;
	public bool player_1_activePartyMember = false;



	public int player_1_level = 1;
	public int player_1_experience = 0;
	
	/// <summary>
	/// Slot 1 starts with the highest max HP of the five slots, 80, and the highest attack, 40.
	/// </summary>
	public int player_1_maxHP = 80;
	public int player_1_currentHP = 80;
	public int player_1_maxMP = 20;
	public int player_1_currentMP = 20;
	
	public int player_1_attack = 40; //=strength
	public int player_1_defense = 20; //=caluclated from armor and misc
	public int player_1_willpower = 5; //=MP
	public int player_1_stamina = 20; //=HP
	public int player_1_speed = 20;
	
	public int player_1_alternativeFacts = 1;
	public bool player_1_raiseAlternativeFacts = false; 
	
	public bool player_1_castMagic_0 = true;
	public bool player_1_castMagic_1 = false;
	public bool player_1_castMagic_2 = false;
	public bool player_1_castMagic_3 = false;
	public bool player_1_castMagic_4 = false;
	public bool player_1_castMagic_5 = false;
	public bool player_1_castMagic_6 = false;
	public bool player_1_castMagic_7 = false;
	public bool player_1_castMagic_8 = false;
	
	
	//-----PARTY MEMBER 2-----//
	public string player_2_name = "Ivanka";

	public bool player_2_isAvailable = false;
	public bool player_2_activePartyMember = false;
	
	
	public int player_2_level = 1;
	public int player_2_experience = 0;
	
	public int player_2_maxHP = 30;
	public int player_2_currentHP = 30;
	public int player_2_maxMP = 25;
	public int player_2_currentMP = 25;
	
	public int player_2_attack = 10; //=strength
	public int player_2_defense = 10; //=caluclated from armor and misc
	public int player_2_willpower = 20; //=MP
	public int player_2_stamina = 5; //=HP
	/// <summary>
	/// Speeds across slots 0 to 4 are 1, 20, 15, 5 and 20.
	/// </summary>
	public int player_2_speed = 15;
	
	public int player_2_alternativeFacts = 10;
	public bool player_2_raiseAlternativeFacts = true;
	
	public bool player_2_castMagic_0 = true;
	public bool player_2_castMagic_1 = false;
	public bool player_2_castMagic_2 = false;
	public bool player_2_castMagic_3 = false;
	public bool player_2_castMagic_4 = false;
	public bool player_2_castMagic_5 = false;
	public bool player_2_castMagic_6 = false;
	public bool player_2_castMagic_7 = false;
	public bool player_2_castMagic_8 = false;
	
	
	//-----PARTY MEMBER 3-----//
	public string player_3_name = "Pence";

	public bool player_3_isAvailable = false;
	public bool player_3_activePartyMember = false;
	
	public int player_3_level = 1;
	public int player_3_experience = 0;
	
	public int player_3_maxHP = 30;
	public int player_3_currentHP = 30;
	public int player_3_maxMP = 10;
	public int player_3_currentMP = 10;
	
	public int player_3_attack = 15; //=strength
	public int player_3_defense = 10; //=caluclated from armor and misc
	public int player_3_willpower = 10; //=MP
	public int player_3_stamina = 10; //=HP
	public int player_3_speed = 5;
	
	/// <summary>
	/// In this slot the first spell flag sits before the alternativeFacts pair, so the Inspector,
	/// which lists fields in declaration order, shows it apart from the other eight; saved values
	/// are matched by field name, so moving the line keeps them.
	/// </summary>
	public bool player_3_castMagic_0 = true;
	
	public int player_3_alternativeFacts = 0;
	public bool player_3_raiseAlternativeFacts = false; 
	
	public bool player_3_castMagic_1 = false;
	public bool player_3_castMagic_2 = false;
	public bool player_3_castMagic_3 = false;
	public bool player_3_castMagic_4 = false;
	public bool player_3_castMagic_5 = false;
	public bool player_3_castMagic_6 = false;
	public bool player_3_castMagic_7 = false;
	public bool player_3_castMagic_8 = false;
	
	
	
	//-----PARTY MEMBER 4-----//
	public string player_4_name = "Putin";

	public bool player_4_isAvailable = false;
	public bool player_4_activePartyMember = false;
	
	
	public int player_4_level = 1;
	public int player_4_experience = 0;
	
	public int player_4_maxHP = 60;
	public int player_4_currentHP = 60;
	public int player_4_maxMP = 10;
	public int player_4_currentMP = 10;
	
	public int player_4_attack = 30; //=strength
	public int player_4_defense = 15; //=caluclated from armor and misc
	public int player_4_willpower = 10; //=MP
	public int player_4_stamina = 20; //=HP
	public int player_4_speed = 20;

	public int player_4_alternativeFacts = 20;
	public bool player_4_raiseAlternativeFacts = false; 
	
	public bool player_4_castMagic_0 = true;
	public bool player_4_castMagic_1 = false;
	public bool player_4_castMagic_2 = false;
	public bool player_4_castMagic_3 = false;
	public bool player_4_castMagic_4 = false;
	public bool player_4_castMagic_5 = false;
	public bool player_4_castMagic_6 = false;
	public bool player_4_castMagic_7 = false;
	public bool player_4_castMagic_8 = false;
	
	
	
	//-----WEAPONS-----//
	public int weapon_lvl_1 = 0;
	/// <summary>
	/// Weapon counts are separate fields for levels 1 to 20 and 99, 21 in all, each starting at 0;
	/// because they are fields rather than an array, a lookup by level number has to name each one.
	/// </summary>
	public int weapon_lvl_2 = 0;
	public int weapon_lvl_3 = 0;
	public int weapon_lvl_4 = 0;
	public int weapon_lvl_5 = 0;
	
	public int weapon_lvl_6 = 0;
	public int weapon_lvl_7 = 0;
	public int weapon_lvl_8 = 0;
	public int weapon_lvl_9 = 0;
	public int weapon_lvl_10 = 0;
	
	public int weapon_lvl_11 = 0;
	public int weapon_lvl_12 = 0;
	public int weapon_lvl_13 = 0;
	public int weapon_lvl_14 = 0;
	public int weapon_lvl_15 = 0;
	
	public int weapon_lvl_16 = 0;
	public int weapon_lvl_17 = 0;
	public int weapon_lvl_18 = 0;
	public int weapon_lvl_19 = 0;
	public int weapon_lvl_20 = 0;
	
	public int weapon_lvl_99 = 0;
	
	//-----ARMOR-----//
	public int armor_lvl_1 = 0;
	/// <summary>
	/// Armor counts follow the same 1 to 20 plus 99 pattern, all starting at 0.
	/// </summary>
	public int armor_lvl_2 = 0;
	public int armor_lvl_3 = 0;
	public int armor_lvl_4 = 0;
	public int armor_lvl_5 = 0;
	
	public int armor_lvl_6 = 0;
	public int armor_lvl_7 = 0;
	public int armor_lvl_8 = 0;
	public int armor_lvl_9 = 0;
	public int armor_lvl_10 = 0;
	
	public int armor_lvl_11 = 0;
	public int armor_lvl_12 = 0;
	public int armor_lvl_13 = 0;
	public int armor_lvl_14 = 0;
	public int armor_lvl_15 = 0;
	
	public int armor_lvl_16 = 0;
	public int armor_lvl_17 = 0;
	public int armor_lvl_18 = 0;
	public int armor_lvl_19 = 0;
	public int armor_lvl_20 = 0;
	
	public int armor_lvl_99 = 0;
	
	//-----ITEMS-----//
	public int steak_raw = 0;
	/// <summary>
	/// Every item and misc count starts at 0, so a new state holds none of them.
	/// </summary>
	public int steak_burned = 0;
	public int ketchup = 0;
	public int steak_with_ketchup = 0; //Grilled Steak with Ketchup
	
	public int potion_hp_small = 0;
	public int potion_hp_medium = 0;
	public int potion_hp_large = 0;
	
	public int potion_mp_small = 0;
	public int potion_mp_medium = 0;
	public int potion_mp_large = 0;
	
	
	public int pences_patented_fairy_dust = 0;
	public int antidote = 0;
	public int eyedrop = 0;
	public int dietpill = 0;
	public int methamphetamine = 0;
	
	//-----MISC-----//
	public int tent = 0;
	public int lubricant = 0;
	
	
	//-----BACKPACK-----//
	public int capacity = 20; //max ammount of non-misc items that can be carried
	
	
	
	//-----EQUIPPED ITEMS-----//
	
	//Weapons
	public int player_0_weapon_level = 0;
	/// <summary>
	/// Equipped weapon level per party slot 0 to 4; the default 0 matches none of the weapon count
	/// fields, which are numbered from 1.
	/// </summary>
	public int player_1_weapon_level = 0;
	public int player_2_weapon_level = 0;
	public int player_3_weapon_level = 0;
	public int player_4_weapon_level = 0;
	
	//Armor
	public int player_0_armor_level = 0;
	/// <summary>
	/// The armor, earring, belt and spirit_bound groups below follow the same per-slot pattern,
	/// five fields each, all 0 by default.
	/// </summary>
	public int player_1_armor_level = 0;
	public int player_2_armor_level = 0;
	public int player_3_armor_level = 0;
	public int player_4_armor_level = 0;
	
	//Earrings
	public int player_0_earring = 0;
	public int player_1_earring = 0;
	public int player_2_earring = 0;
	public int player_3_earring = 0;
	public int player_4_earring = 0;
		
		
	//Belts
	public int player_0_belt = 0;
	public int player_1_belt = 0;
	public int player_2_belt = 0;
	public int player_3_belt = 0;
	public int player_4_belt = 0;
	
	
	//Unique
	public int player_0_spirit_bound = 0;
	public int player_1_spirit_bound = 0;
	public int player_2_spirit_bound = 0;
	public int player_3_spirit_bound = 0;
	public int player_4_spirit_bound = 0;
}
