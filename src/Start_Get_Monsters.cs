/*
 * Holds default stats for three monster kinds as public fields numbered 0 to 2, with no methods.
 * Each kind has an ID string, a display name, max and current HP and MP, five combat stats, three
 * spell costs and three carry values. Values saved on the component in the Unity Inspector
 * override these initializers.
 */
using UnityEngine;

public class Start_Get_Monsters : MonoBehaviour
{
	//MONSTER Average_Mexican
	public string monster_0_ID = "Average_Mexican";
	public string monster_0_name = "Average Mexican"; //used only for monsters
	/// <summary>
	/// Every kind starts with current HP and MP equal to the maxima, 20 and 2.
	/// </summary>
	public int monster_0_maxHP = 20;
	public int monster_0_currentHP = 20;
	public int monster_0_maxMP = 2;
	public int monster_0_currentMP = 2;
	
	public int monster_0_attack = 20;
	public int monster_0_defense = 5;
	public int monster_0_willpower = 20;
	public int monster_0_stamina = 5;
	public int monster_0_speed = 5;
	
	/// <summary>
	/// All three spell costs are 1 for every kind.
	/// </summary>
	public int monster_0_costSpell_0 = 1;
	public int monster_0_costSpell_1 = 1;
	public int monster_0_costSpell_2 = 1;
	
	/// <summary>
	/// Apart from ID, name and speed (5, 5, 10), only the carry values differ: XP, dollars and item
	/// are 1, 1, 1 for kind 0, then 30, 15, 5 for kind 1, and 50, 20, 10 for kind 2.
	/// </summary>
	public int monster_0_carryXP = 1;
	public int monster_0_carryDollars = 1;
	public int monster_0_carryItem = 1;
	
	//MONSTER Druglord_Mexican
	public string monster_1_ID = "Druglord_Mexican";
	public string monster_1_name = "Mexican Druglord"; //used only for monsters
	public int monster_1_maxHP = 20;
	public int monster_1_currentHP = 20;
	public int monster_1_maxMP = 2;
	public int monster_1_currentMP = 2;
	
	public int monster_1_attack = 20;
	public int monster_1_defense = 5;
	public int monster_1_willpower = 20;
	public int monster_1_stamina = 5;
	public int monster_1_speed = 5;
	
	public int monster_1_costSpell_0 = 1;
	public int monster_1_costSpell_1 = 1;
	public int monster_1_costSpell_2 = 1;
	
	public int monster_1_carryXP = 30;
	public int monster_1_carryDollars = 15;
	public int monster_1_carryItem = 5;
	
	//MONSTER Rapist_Mexican
	public string monster_2_ID = "Rapist_Mexican";
	public string monster_2_name = "Mexican Rapist"; //used only for monsters
	public int monster_2_maxHP = 20;
	public int monster_2_currentHP = 20;
	public int monster_2_maxMP = 2;
	public int monster_2_currentMP = 2;
	
	public int monster_2_attack = 20;
	public int monster_2_defense = 5;
	public int monster_2_willpower = 20;
	public int monster_2_stamina = 5;
	public int monster_2_speed = 10;
	
	public int monster_2_costSpell_0 = 1;
	public int monster_2_costSpell_1 = 1;
	public int monster_2_costSpell_2 = 1;
	
	public int monster_2_carryXP = 50;
	public int monster_2_carryDollars = 20;
	public int monster_2_carryItem = 10;
}
