/*
 * Switches on a spell name string, but each listed case only breaks and any other name matches no
 * case, so a call changes nothing.
 */
using UnityEngine;

public class SpellSpecificAi : MonoBehaviour
{
	
	void Start()
	{
		
	}
	
	public void GetSpellBasedTacticalAction(string spell)
	{
		
		switch (spell)
		{
			case "readNewspaper":
	         	break;
					
			case "averageMexicanSiesta":
	        		break;
					
			case "smallFireball":
	        		break;
					
			case "catholicBishopInKindergarden":
	        		break;
		 	
		 	
		
		}//switch
	}
}
