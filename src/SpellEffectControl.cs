/*
 * Applies a spell's effect from an object with an Animator. SetData stores the target index and
 * damage, and StartEffect sets the animator's transitionInt. Each damage method subtracts HP,
 * shows the number as floating text and ends the turn through the battle game loop. Both helper
 * components come from the object named BattleLogic.
 */
using UnityEngine;

public class SpellEffectControl : MonoBehaviour
{

	private BattlesceneGameLoop gameLoop;
	private BattlesceneActorPrefabManager prefabManager;
	
	private Animator animator;
	
	private int target;
	private int spellStrength;
	
	void Start()
	{
		gameLoop = GameObject.Find ("BattleLogic").GetComponent<BattlesceneGameLoop>();
		prefabManager = GameObject.Find ("BattleLogic").GetComponent<BattlesceneActorPrefabManager>();
		
		animator = GetComponent<Animator>();
		
	}
	
	public void SetData(int setTarget, int setStrength)
	{
		target = setTarget;
		spellStrength = setStrength;
	}
	
	// animation number starts with animation number beginning from 1
	public void StartEffect(int number)
	{
		animator.SetInteger("transitionInt", number);
	}
	
	public void InflictDamage()
	{
		
		// Indices 0 to 3 are party slots mapped through partyIDBattle, and 4 and up are monster
		// slots, so target 5 hits monster 1.
		if(target > 3)
		{
			GameDataMonsters.monsterCurrentHP[target-4] -= spellStrength;
		}
		else
		{
			GameDataParty.playerCurrentHP[GameDataParty.partyIDBattle[target] ] -= spellStrength;
		}
		
		prefabManager.floatingTextControlScript[target].SetTextAndDisplay(spellStrength + string.Empty);
		
		
		gameLoop.endThisTurn();
	}
	
	public void InflictDamageWholeParty()
	{
		
		for(int x=0; x<4; x++)
		{
			// Slots whose flag is false are skipped and get no floating text.
			if(gameLoop.combatantNotDeadYet[x])
			{
				GameDataParty.playerCurrentHP[GameDataParty.partyIDBattle[x] ] -= spellStrength;
				
				prefabManager.floatingTextControlScript[x].SetTextAndDisplay(spellStrength + string.Empty);
			
			}
		}
		
		
		gameLoop.endThisTurn();
	}
}
