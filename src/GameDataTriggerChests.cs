/*
 * Shared static flags for trigger IDs 0–98. initTutorial clears every flag and wasTriggered sets
 * one; any other ID throws IndexOutOfRangeException.
 */
using UnityEngine;

[System.Serializable]
public static class GameDataTriggerChests{
	public static string[] nameStuff = new string[99];
	public static bool[] wasAlreadyActivated = new bool[99];
	
	public static void initTutorial(){
		for(int x=0;x<99;x++){
			wasAlreadyActivated[x] = false;
		}
	}

	public static void wasTriggered(int triggerId){
		wasAlreadyActivated[triggerId] = true;
	}
}
