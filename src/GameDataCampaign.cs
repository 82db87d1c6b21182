/*
 * Tracks story progress as two parallel static arrays: the name at an index labels the flag at the
 * same index in questIsDone.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

[System.Serializable]
public static class GameDataCampaign
{
	public static string[] questName = new string[99];
	public static bool[] questIsDone = new bool[99];

	/// <summary>
	/// Fills only indices 0 to 10 and clears their flags. The other 88 slots keep null names, and
	/// any flags already set there stay as they were.
	/// </summary>
	public static void initTutorial()
	{
		questName[0] = "savedWhiteGirl";
		questName[1] = "savedBrownGirl";
		questName[2] = "savedOtherWhiteBoy";
		questName[3] = "talkedToKing";
		questName[4] = "killedFeardemon";
		questName[5] = "usedCrystal";
		questName[6] = "PenceJoined";
		questName[7] = "QueenJoined";
		questName[8] = "killedObamaDemon";
		questName[9] = "talkedToAmbdusias";
		questName[10] = "MerkelJoined";

		questIsDone[0] = false;
		questIsDone[1] = false;
		questIsDone[2] = false;
		questIsDone[3] = false;
		questIsDone[4] = false;
		questIsDone[5] = false;
		questIsDone[6] = false;
		questIsDone[7] = false;
		questIsDone[8] = false;
		questIsDone[9] = false;
		questIsDone[10] = false;
	}
}
