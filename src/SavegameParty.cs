/*
 * Holds the party state that a save stores: the battle line-up, the current map and the player's
 * position. It also keeps per-character levels, stats, spells and target settings in arrays of 11
 * entries, one per character index.
 */
using System;

//Savegame der Partydaten, siehe: Game (SaveGameToFile, LoadGameFromFile) und MainMenuLoader (LoadGame)
//die Arrays haben dieselbe Grösse wie in GameDataParty
[Serializable]
public class SavegameParty
{
	/// <summary>
	/// Four entries, unlike the 11-entry per-character arrays below.
	/// </summary>
	public int[] partyIDBattle = new int[4];
	public int numberOfActivePartyMembers;
	public string activeWorldmap;
	/// <summary>
	/// The position is kept as three separate floats, x, y and z.
	/// </summary>
	public float posX;
	public float posY;
	public float posZ;

	public string[] playerAnimation = new string[11];
	public string[] playerName = new string[11];
	public int[] playerID = new int[11];
	public bool[] playerIsAvailable = new bool[11];
	public bool[] playerIsActivePartyMember = new bool[11];
	public int[] playerExperience = new int[11];
	public int[] playerLevel = new int[11];

	public int[] playerMaxHP = new int[11];
	public int[] playerCurrentHP = new int[11];
	public int[] playerMaxMP = new int[11];
	public int[] playerCurrentMP = new int[11];

	public int[] playerAttack = new int[11];
	public int[] playerDefense = new int[11];
	public int[] playerWillpower = new int[11];
	public int[] playerStrength = new int[11];
	public int[] playerStamina = new int[11];
	public int[] playerSpeed = new int[11];
	public int[] playerAlternativeFacts = new int[11];

	/// <summary>
	/// These are nine spell flags, _0 to _8, each an array over the 11 characters.
	/// </summary>
	public bool[] playerCastMagic_0 = new bool[11];
	public bool[] playerCastMagic_1 = new bool[11];
	public bool[] playerCastMagic_2 = new bool[11];
	public bool[] playerCastMagic_3 = new bool[11];
	public bool[] playerCastMagic_4 = new bool[11];
	public bool[] playerCastMagic_5 = new bool[11];
	public bool[] playerCastMagic_6 = new bool[11];
	public bool[] playerCastMagic_7 = new bool[11];
	public bool[] playerCastMagic_8 = new bool[11];

	/// <summary>
	/// There is one target array for attack, one for items and one for each of the nine spells,
	/// numbered like the CastMagic flags above.
	/// </summary>
	public int[] availableTargetsAttack = new int[11];
	public int[] availableTargetsItem = new int[11];
	public int[] availableTargetsCastMagic0 = new int[11];
	public int[] availableTargetsCastMagic1 = new int[11];
	public int[] availableTargetsCastMagic2 = new int[11];
	public int[] availableTargetsCastMagic3 = new int[11];
	public int[] availableTargetsCastMagic4 = new int[11];
	public int[] availableTargetsCastMagic5 = new int[11];
	public int[] availableTargetsCastMagic6 = new int[11];
	public int[] availableTargetsCastMagic7 = new int[11];
	public int[] availableTargetsCastMagic8 = new int[11];
}
