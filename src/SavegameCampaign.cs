using System;

//Savegame der Quests, siehe: GameDataCampaign
[Serializable]
public class SavegameCampaign
{
	public string[] questName = new string[99];
	public bool[] questIsDone = new bool[99];
}
