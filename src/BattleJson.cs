/*
 * Serializable data record for one monster in battle: identity, animation and name, two state
 * flags, HP and MP pools, combat stats, three spells as name and cost pairs, and the experience,
 * gil and item it carries. It has no logic of its own.
 */
using UnityEngine;

[System.Serializable]
public class BattleJson {

	public string monsterID;
	public string monsterAnimation;
	public string monsterName;
	public bool monsterIsStupid;
	public bool monsterIsAlive;

	public int monsterMaxHP;
	public int monsterCurrentHP;
	public int monsterMaxMP;
	public int monsterCurrentMP;
	public int monsterAttack;
	public int monsterDefense;
	public int monsterWillpower;
	public int monsterStamina;
	public int monsterSpeed;
	public int monsterCostSpell0;
	public int monsterCostSpell1;
	public int monsterCostSpell2;
	public string monsterNameSpell0;
	public string monsterNameSpell1;
	public string monsterNameSpell2;

	public int monsterCarryXP; 
	public int monsterCarryGil;
	public int monsterCarryItem;
}
