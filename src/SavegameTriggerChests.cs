using System;

//Savegame der Map-Schalter, siehe: GameDataTriggerChests
[Serializable]
public class SavegameTriggerChests
{
	public bool[] wasAlreadyActivated = new bool[99];
}
