/*
 * Keeps the scene's player object, GUI panel and saved game state in step with each other. On
 * Awake it caches scene components and replays cutscene effects. It then places the Trump object
 * either at the position held in GameDataParty or at the map's entry point, and on Start it seeds
 * tutorial data when no party name exists yet. Saving copies the static GameDataParty,
 * GameDataBackpack, GameDataCampaign and GameDataTriggerChests fields into four Savegame objects
 * and writes each one to its own file under persistentDataPath. Loading reads those files back
 * through a binder that limits which types may be built, copies the values into the static classes
 * and switches scene if the saved map differs.
 */
using UnityEngine;
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using UnityEngine.SceneManagement;

//Game = GameDataParty(Partydaten) + GameDataBackpack(Inventar) + GameDataCampaign(Quests) + GameDataTriggerChests(Map-Schalter)
//siehe: GameCampaignScript
//siehe: GameDataBackpack

public class Game : MonoBehaviour
{
	/// <summary>
	/// Toggled by the two interact button handlers below.
	/// </summary>
	public bool interactButtonIsPresentlyPressed;
	/// <summary>
	/// Used as a scratch vector by LoadGameFromFile and LoadTrumpPositionFromSave, so after a load
	/// it holds the last coordinates read from the party save.
	/// </summary>
	public Vector3 playerPosition;
	public string activeWorldmap;
	public float posX;
	public float posY;
	public float posZ;
	/// <summary>
	/// Seconds that the DealVision texts stay visible. activateDealVision sets it to 3 and Update
	/// counts it down.
	/// </summary>
	float timeLeftVisibleDealVision;
	/// <summary>
	/// Refilled on every switchAllDealVisionTexts call, so texts tagged dealVisionText that appear
	/// later in the scene are still included.
	/// </summary>
	GameObject[] DealVisionTextStuff;
	UnityEngine.UI.Button InteractButton;
	public PanelDialogue PanelDialogueScript;
	public RectTransform PanelGuiRect;
	public PanelCare PanelCareScript;
	public PanelShop PanelShopScript;
	Collider TrumpCollision;
	public EntryMapPositionLoader EntryMapPositionLoaderScript;
	CutsceneAfterEffects cutsceneAfterEffectsScript;
	public BattlesceneLoader battlesceneLoaderScript;
	/// <summary>
	/// Written into the party save as numberOfActivePartyMembers; LoadGameFromFile does not read it
	/// back.
	/// </summary>
	public int numberOfPartyMembers = 1;
	/// <summary>
	/// How many entries of GameDataTriggerChests.nameStuff the restore coroutine walks. It must
	/// stay within triggerHelper's 99 slots and within the GameDataTriggerChests arrays.
	/// </summary>
	public int absoluteNumberOfTriggerChestShit = 9;
	/// <summary>
	/// Holds the scene objects found by updateTriggerAndChestsAndTrump, at the same index as their
	/// GameDataTriggerChests entry.
	/// </summary>
	GameObject[] triggerHelper = new GameObject[99];


	// Use this for initialization
	void Awake () 
	{
		// Each lookup uses GameObject.Find by exact name, which only sees active objects. If a
		// named object is missing, GetComponent is called on null and Awake throws before the
		// later lookups run.
		battlesceneLoaderScript = GameObject.Find ("WorldGameloop").GetComponent<BattlesceneLoader> ();

		InteractButton = GameObject.Find ("ButtonInteract").GetComponent<UnityEngine.UI.Button>();

		TrumpCollision = GameObject.Find ("Trump").GetComponent<Collider> ();

		PanelDialogueScript = GameObject.Find ("PanelDialogue").GetComponent<PanelDialogue>();

		PanelShopScript = GameObject.Find ("PanelShop").GetComponent<PanelShop> ();

		PanelCareScript = GameObject.Find ("PanelCare").GetComponent<PanelCare> ();

		PanelGuiRect = GameObject.Find ("PanelGuiButtons").GetComponent<RectTransform> ();

		cutsceneAfterEffectsScript = GameObject.Find ("WorldGameloop").GetComponent<CutsceneAfterEffects> ();

		EntryMapPositionLoaderScript = GameObject.Find ("WorldGameloop").GetComponent<EntryMapPositionLoader> ();

		//ladet EventSwitches auf TRUE/FALSE
		//ladet auch Trump an die verorteten Stelle, falls eine Cutscene zuletzt ausgeführt wurde
		cutsceneAfterEffectsScript.updateMapAfterCutscene();

		//wenn Spieler von DieselMap zurückkommmt, Trump an gespeicherte Position zurückbeamen
		if (GameDataParty.activeWorldmap == SceneManager.GetActiveScene ().name || GameDataParty.loadedFromMainMenu == true) {

			// Cleared so that the main-menu path runs once. A later entry into a different map
			// then takes the entry-point branch instead.
			GameDataParty.loadedFromMainMenu = false;

			// Uses the GameDataParty coordinates, which LoadGameFromFile or savePlayerPosition
			// filled before the scene was entered.
			loadPlayerPosition ();

		} else {

			//sonst Trump an den vorgesehenen Entry auf der Map beamen
			GameObject EntryMapStandort = EntryMapPositionLoaderScript.LoadEntryMapPositionAndSetPresentMap ();
			// Only the world position of the returned entry object is used; a null result would
			// throw here.
			Vector3 neuerStandort = EntryMapStandort.transform.position;
			setStartPosition (neuerStandort);
		}
	}



	//wird ausgeführt, wenn das erste mal gestartet wird; ladet die Initial / Kick-Off Game Daten
	void Start () 
	{
		// A null first player name is taken as the sign that no party data exists yet. All four
		// data classes are then seeded together so quests, inventory and map switches match the
		// fresh party.
		if (GameDataParty.playerName [0] == null) {

			GameDataParty.initTutorial ();
			GameDataBackpack.initTutorial ();
			GameDataCampaign.initTutorial ();
			GameDataTriggerChests.initTutorial ();

			Debug.Log ("No stats found. Initiated Tutorial-Stats for Party, Campaign, Inventory and Shit");

			if (GameDataParty.loadedFromMainMenu == true) {

				GameDataParty.loadedFromMainMenu = false;

				loadPlayerPosition ();

			}

			// Records the current scene so that the next Awake in this scene takes the
			// restore-position branch.
			GameDataParty.activeWorldmap = SceneManager.GetActiveScene ().name;
		}
	}

	
	// Update is called once per frame
	void Update () 
	{
		// Counts down by frame time. For example, after activateDealVision sets 3 at 60 fps, the
		// texts hide after about 180 frames.
		if (timeLeftVisibleDealVision > 0)
		{
			timeLeftVisibleDealVision = timeLeftVisibleDealVision - Time.deltaTime;
		}
		// This also runs on every frame after the timer has run out, so the tagged texts are
		// searched again and set to alpha 0 each frame while no vision is showing.
		if (timeLeftVisibleDealVision <= 0)
		{
			switchAllDealVisionTexts(false);
		}
	}

	//wird aktiviert wenn der Interact Button in den ersten 0.5 Sekunden gedrückt wird
	//Interact Button hat auch noch eine OnClick funktion drin: InteractWithPlayer > interact();
	//siehe: InteractWithPlayer
	public void interactButtonIsPressed ()
	{
		interactButtonIsPresentlyPressed = true;
	}

	//wird ausgeführt, wenn der Interact Button mindestens 0.5 Sekunden lang gedrückt wurde
	public void interactButtonNotPressed ()
	{
		interactButtonIsPresentlyPressed = false;
	}


	//Spielerposition

	public void savePlayerPosition ()
	{
		// The scene name is stored alongside the coordinates so that Awake can tell whether the
		// player is returning to the same map.
		GameDataParty.activeWorldmap = SceneManager.GetActiveScene ().name;

		// Only the position is stored; rotation is not kept.
		Vector3 PlayerPosNeu = GameObject.Find("Trump").transform.position;

		GameDataParty.posX = PlayerPosNeu.x;
		GameDataParty.posY = PlayerPosNeu.y;
		GameDataParty.posZ = PlayerPosNeu.z;
	}

	public void loadPlayerPosition ()
	{
		// This local shadows the public playerPosition field, so the field stays unchanged here.
		Vector3 playerPosition;
		playerPosition.x = GameDataParty.posX;
		playerPosition.y = GameDataParty.posY;
		playerPosition.z = GameDataParty.posZ;
		GameObject.Find("Trump").transform.position = playerPosition;
	}
	//Spielerposition END



	//setzt die Spielerposition durch den Wert der übergeben worden ist in der Map-Entry-Liste
	//siehe: EntryMapPositionLoader
	public void setStartPosition (Vector3 verortung)
	{
		GameObject.Find ("Trump").transform.position = verortung;
	}



	//das Objekt DealVision muss sich auf der Leinwand befinden, samt Canvas Alphawert 0
	//dieser Text muss nur noch sichtbar (siehe: switchAllDealVisionTexts() ) und wieder unsichbar (siehe: Update() ) geschalten werden über ein activate-Befehl im Objekt
	//DealVision wird im DarumiumTrigger-Script aktiviert, ein echter DEALmarker aus GrossistDialogue (COVID-Grossist)
	public void activateDealVision()
	{
		// The texts are shown first and the timer then starts at 3 seconds; Update hides them once
		// it reaches zero.
		switchAllDealVisionTexts(true);
		timeLeftVisibleDealVision = 3f;
	}

	/// <summary>
	/// Shows or hides every dealVisionText object by setting its CanvasRenderer alpha to 1 or 0.
	/// </summary>
	void switchAllDealVisionTexts (bool switchStuffOnOrOff)
	{
		// FindGameObjectsWithTag returns only active objects. An empty result just skips the loop.
		DealVisionTextStuff = GameObject.FindGameObjectsWithTag("dealVisionText");
		for (int i=0; i<DealVisionTextStuff.Length; i++) 
		{
			// Every tagged object needs a CanvasRenderer, otherwise SetAlpha is called on null and
			// throws.
			CanvasRenderer renderer = DealVisionTextStuff[i].transform.GetComponent<CanvasRenderer>();

			// Only the alpha changes and the objects stay active. That is why the tag search can
			// still find them when they have to be hidden again.
			if (switchStuffOnOrOff == true) 
			{
				renderer.SetAlpha(1);
			}

			if (switchStuffOnOrOff == false) 
			{
				renderer.SetAlpha(0);
			}
		}
	}
	
	/// <summary>
	/// Each of the four files is handled on its own. A missing file only logs and leaves that
	/// static class as it was, so a partial set of files gives a mix of old and loaded state.
	/// </summary>
	public void LoadGameFromFile()
	{
		//läd Partydaten wenn Savegame für die Party vorhanden ist
		if(File.Exists(Application.persistentDataPath + "/SavegameParty.covfefe"))
		{
			BinaryFormatter bf = new BinaryFormatter();
			// The binder throws a SerializationException for any type outside its allowed set.
			// Nothing here catches it, so a rejected party file also stops the three later files
			// from loading.
			bf.Binder = new SavegameBinder();
			using FileStream file = File.Open(Application.persistentDataPath + "/SavegameParty.covfefe", FileMode.Open);
			SavegameParty data = (SavegameParty)bf.Deserialize(file);
			// The using declaration would dispose the stream at the end of the block; closing it
			// here releases the file right after reading.
			file.Close();			



			// Only four battle slots are copied back.
			GameDataParty.partyIDBattle[0] = data.partyIDBattle[0];
			GameDataParty.partyIDBattle[1] = data.partyIDBattle[1];
			GameDataParty.partyIDBattle[2] = data.partyIDBattle[2];
			GameDataParty.partyIDBattle[3] = data.partyIDBattle[3];

			// The saved map name decides at the end of this method whether another scene is
			// loaded.
			GameDataParty.activeWorldmap = data.activeWorldmap;

			// The Trump object is moved in the current scene at once, even if a different saved
			// map is loaded right afterwards.
			playerPosition.x = data.posX;
			playerPosition.y = data.posY;
			playerPosition.z = data.posZ;
			GameDataParty.posX = data.posX;
			GameDataParty.posY = data.posY;
			GameDataParty.posZ = data.posZ;

			GameObject.Find("Trump").transform.position = playerPosition;

			//Loop durchs Party-Array
			for (int i = 0; i < 11; i++)
			{
				// The fixed count of 11 means the saved arrays and the GameDataParty arrays must
				// both hold at least 11 entries, otherwise this throws IndexOutOfRangeException.
				GameDataParty.playerAnimation[i] = data.playerAnimation[i];
				GameDataParty.playerName[i] = data.playerName[i];
				GameDataParty.playerID[i] = data.playerID[i];
				GameDataParty.playerIsAvailable[i] = data.playerIsAvailable[i];
				GameDataParty.playerIsActivePartyMember[i] = data.playerIsActivePartyMember[i];
				GameDataParty.playerExperience[i] = data.playerExperience[i];
				GameDataParty.playerLevel[i] = data.playerLevel[i];

				GameDataParty.playerMaxHP[i] = data.playerMaxHP[i];
				GameDataParty.playerCurrentHP[i] = data.playerCurrentHP[i];
				GameDataParty.playerMaxMP[i] = data.playerMaxMP[i];
				GameDataParty.playerCurrentMP[i] = data.playerCurrentMP[i];

				GameDataParty.playerAttack[i] = data.playerAttack[i];
				GameDataParty.playerDefense[i] = data.playerDefense[i];
				GameDataParty.playerWillpower[i] = data.playerWillpower[i];
				GameDataParty.playerStrength[i] = data.playerStrength[i];
				GameDataParty.playerStamina[i] = data.playerStamina[i];
				GameDataParty.playerSpeed[i] = data.playerSpeed[i];
				GameDataParty.playerAlternativeFacts[i] = data.playerAlternativeFacts[i];

				GameDataParty.playerCastMagic_0[i] = data.playerCastMagic_0[i];
				GameDataParty.playerCastMagic_1[i] = data.playerCastMagic_1[i];
				GameDataParty.playerCastMagic_2[i] = data.playerCastMagic_2[i];
				GameDataParty.playerCastMagic_3[i] = data.playerCastMagic_3[i];
				GameDataParty.playerCastMagic_4[i] = data.playerCastMagic_4[i];
				GameDataParty.playerCastMagic_5[i] = data.playerCastMagic_5[i];
				GameDataParty.playerCastMagic_6[i] = data.playerCastMagic_6[i];
				GameDataParty.playerCastMagic_7[i] = data.playerCastMagic_7[i];
				GameDataParty.playerCastMagic_8[i] = data.playerCastMagic_8[i];

				GameDataParty.availableTargetsAttack[i] = data.availableTargetsAttack[i];
				GameDataParty.availableTargetsItem[i] = data.availableTargetsItem[i];
				GameDataParty.availableTargetsCastMagic0[i] = data.availableTargetsCastMagic0[i];
				GameDataParty.availableTargetsCastMagic1[i] = data.availableTargetsCastMagic1[i];
				GameDataParty.availableTargetsCastMagic2[i] = data.availableTargetsCastMagic2[i];
				GameDataParty.availableTargetsCastMagic3[i] = data.availableTargetsCastMagic3[i];
				GameDataParty.availableTargetsCastMagic4[i] = data.availableTargetsCastMagic4[i];
				GameDataParty.availableTargetsCastMagic5[i] = data.availableTargetsCastMagic5[i];
				GameDataParty.availableTargetsCastMagic6[i] = data.availableTargetsCastMagic6[i];
				GameDataParty.availableTargetsCastMagic7[i] = data.availableTargetsCastMagic7[i];
				GameDataParty.availableTargetsCastMagic8[i] = data.availableTargetsCastMagic8[i];
			}

			Debug.Log("Loaded Data Party");
		}
		else
		{
			Debug.Log("No savegame for party found!");
		}


		//läd Inventardaten wenn Savegame für das Inventar vorhanden ist
		if(File.Exists(Application.persistentDataPath + "/SavegameBackpack.covfefe"))
		{
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new SavegameBinder();
			using FileStream file = File.Open(Application.persistentDataPath + "/SavegameBackpack.covfefe", FileMode.Open);
			SavegameBackpack data = (SavegameBackpack)bf.Deserialize(file);
			file.Close();

			//Loop durch alles im Inventar
			GameDataBackpack.partyCoins = data.partyCoins;

			GameDataBackpack.steak_raw = data.steak_raw;
			GameDataBackpack.steak_burned = data.steak_burned;
			GameDataBackpack.ketchup = data.ketchup;
			GameDataBackpack.steak_with_ketchup = data.steak_with_ketchup;

			GameDataBackpack.potion_hp_small = data.potion_hp_small;
			GameDataBackpack.potion_hp_medium = data.potion_hp_medium;
			GameDataBackpack.potion_hp_large = data.potion_hp_large;

			GameDataBackpack.potion_mp_small = data.potion_mp_small;
			GameDataBackpack.potion_mp_medium = data.potion_mp_medium;
			GameDataBackpack.potion_mp_large = data.potion_mp_large;

			GameDataBackpack.pences_patented_fairy_dust = data.pences_patented_fairy_dust;
			GameDataBackpack.smellingSalts = data.smellingSalts;
			GameDataBackpack.antidote = data.antidote;
			GameDataBackpack.eyedrop = data.eyedrop;
			GameDataBackpack.dietpill = data.dietpill;
			GameDataBackpack.dietcola = data.dietcola;
			GameDataBackpack.methamphetamine = data.methamphetamine;
			GameDataBackpack.tent = data.tent;
			GameDataBackpack.lubricant = data.lubricant;

			GameDataBackpack.weapon_1 = data.weapon_1;
			GameDataBackpack.weapon_2 = data.weapon_2;
			GameDataBackpack.weapon_3 = data.weapon_3;
			GameDataBackpack.weapon_4 = data.weapon_4;
			GameDataBackpack.weapon_5 = data.weapon_5;
			GameDataBackpack.armor_1 = data.armor_1;
			GameDataBackpack.armor_2 = data.armor_2;
			GameDataBackpack.armor_3 = data.armor_3;
			GameDataBackpack.armor_4 = data.armor_4;
			GameDataBackpack.armor_5 = data.armor_5;
			GameDataBackpack.belt_1 = data.belt_1;
			GameDataBackpack.belt_2 = data.belt_2;
			GameDataBackpack.belt_3 = data.belt_3;
			GameDataBackpack.belt_4 = data.belt_4;
			GameDataBackpack.belt_5 = data.belt_5;

			Debug.Log("Loaded Data Backpack");
		}
		else
		{
			Debug.Log("No savegame for backpack found!");
		}

		//läd Questdaten wenn Savegame für die Kampagne vorhanden ist
		if(File.Exists(Application.persistentDataPath + "/SavegameCampaign.covfefe"))
		{
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new SavegameBinder();
			using FileStream file = File.Open(Application.persistentDataPath + "/SavegameCampaign.covfefe", FileMode.Open);
			SavegameCampaign data = (SavegameCampaign)bf.Deserialize(file);
			file.Close();



			// questIsDone is always overwritten, but a null saved name keeps the name already in
			// memory. For example, slot 5 saved as (null, true) keeps its current name and becomes
			// done.
			for (int i = 0; i < 99; i++)
			{
				GameDataCampaign.questIsDone[i] = data.questIsDone[i];
				if (data.questName[i] != null) 
				{
					GameDataCampaign.questName[i] = data.questName[i];
				}
			}
			Debug.Log("Loaded Data Campaign");
		}
		else
		{
			Debug.Log("No savegame for campaign found!");
		}



		//läd Mapbezogene Schalter (Quest-Weichen) wenn Savegame vorhanden ist
		if(File.Exists(Application.persistentDataPath + "/SavegameTriggerChests.covfefe"))
		{
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new SavegameBinder();
			using FileStream file = File.Open(Application.persistentDataPath + "/SavegameTriggerChests.covfefe", FileMode.Open);
			SavegameTriggerChests data = (SavegameTriggerChests)bf.Deserialize(file);
			file.Close();

			for (int i = 0; i < 99; i++)
			{
				// All 99 flags are copied by index, so slot i must mean the same trigger or chest
				// in both the save and GameDataTriggerChests.
				GameDataTriggerChests.wasAlreadyActivated[i] = data.wasAlreadyActivated[i];
			}
			Debug.Log("Loaded Data TriggerChests");
		}
		else
		{
			Debug.Log("No savegame for Maptrigger found!");
		}


		//Map-Save-Load-Funktionen
		if (GameDataParty.activeWorldmap != SceneManager.GetActiveScene ().name) 
		{
			// Loads the saved map by name. The static data set above persists across the load, and
			// the new scene's Awake then sees activeWorldmap equal to its own name and calls
			// loadPlayerPosition.
			Application.LoadLevel (GameDataParty.activeWorldmap);
		}
	}
	
	/// <summary>
	/// Writes the four files in a fixed order. Each File.Create replaces any existing file, so an
	/// exception partway leaves the earlier files replaced and the later ones unchanged.
	/// </summary>
	public void SaveGameToFile()
	{
		//Savegameparty
		SavegameParty data = CreateSaveParty();
		
		BinaryFormatter bf = new BinaryFormatter();
		using FileStream file = File.Create(Application.persistentDataPath + "/SavegameParty.covfefe");
		bf.Serialize(file, data);
		file.Close();
		
		Debug.Log("Saved Data Party");

		//SavegameBackpack
		SavegameBackpack dataInventory = CreateSaveBackpack();
		
		BinaryFormatter bf2 = new BinaryFormatter();
		using FileStream file2 = File.Create(Application.persistentDataPath + "/SavegameBackpack.covfefe");
		bf2.Serialize(file2, dataInventory);
		file2.Close();
		
		Debug.Log("Saved Data Backpack");

		//SavegameCampaign

		SavegameCampaign dataCampaign = CreateSaveCampaign();

		BinaryFormatter bf3 = new BinaryFormatter();
		using FileStream file3 = File.Create(Application.persistentDataPath + "/SavegameCampaign.covfefe");
		bf3.Serialize(file3, dataCampaign);
		file3.Close();

		Debug.Log("Saved Data Campaign");

		//SavegameTriggerChests

		SavegameTriggerChests dataTriggerChests = CreateSaveTriggerChests();

		BinaryFormatter bf4 = new BinaryFormatter();
		using FileStream file4 = File.Create(Application.persistentDataPath + "/SavegameTriggerChests.covfefe");
		bf4.Serialize(file4, dataTriggerChests);
		file4.Close();

		Debug.Log("Saved Data TriggerChests");


	}
	
	SavegameParty CreateSaveParty()
	{
		SavegameParty save = new SavegameParty();



		save.partyIDBattle[0] = GameDataParty.partyIDBattle[0];
		save.partyIDBattle[1] = GameDataParty.partyIDBattle[1];
		save.partyIDBattle[2] = GameDataParty.partyIDBattle[2];
		save.partyIDBattle[3] = GameDataParty.partyIDBattle[3];

		// Taken from this instance's numberOfPartyMembers, not from GameDataParty.
		save.numberOfActivePartyMembers = numberOfPartyMembers;

		save.activeWorldmap = GameDataParty.activeWorldmap;

		// The coordinates come live from the Trump object in the open scene, not from
		// GameDataParty.posX to posZ, while the map name comes from GameDataParty.
		Vector3 posNeu = GameObject.Find("Trump").transform.position;
		save.posX = posNeu.x;
		save.posY = posNeu.y;
		save.posZ = posNeu.z;


		//Loop durchs Party-Array
		for (int i = 0; i < 11; i++)
		{
			// Needs the SavegameParty arrays and the GameDataParty arrays to hold at least 11
			// entries each.
			save.playerAnimation[i] = GameDataParty.playerAnimation[i];
			save.playerName[i] = GameDataParty.playerName[i];
			save.playerID[i] = GameDataParty.playerID[i];
			save.playerIsAvailable[i] = GameDataParty.playerIsAvailable[i];
			save.playerIsActivePartyMember[i] = GameDataParty.playerIsActivePartyMember[i];
			save.playerExperience[i] = GameDataParty.playerExperience[i];
			save.playerLevel[i] = GameDataParty.playerLevel[i];

			save.playerMaxHP[i] = GameDataParty.playerMaxHP[i];
			save.playerCurrentHP[i] = GameDataParty.playerCurrentHP[i];
			save.playerMaxMP[i] = GameDataParty.playerMaxMP[i];
			save.playerCurrentMP[i] = GameDataParty.playerCurrentMP[i];

			save.playerAttack[i] = GameDataParty.playerAttack[i];
			save.playerDefense[i] = GameDataParty.playerDefense[i];
			save.playerWillpower[i] = GameDataParty.playerWillpower[i];
			save.playerStrength[i] = GameDataParty.playerStrength[i];
			save.playerStamina[i] = GameDataParty.playerStamina[i];
			save.playerSpeed[i] = GameDataParty.playerSpeed[i];
			save.playerAlternativeFacts[i] = GameDataParty.playerAlternativeFacts[i];

			save.playerCastMagic_0[i] = GameDataParty.playerCastMagic_0[i];
			save.playerCastMagic_1[i] = GameDataParty.playerCastMagic_1[i];
			save.playerCastMagic_2[i] = GameDataParty.playerCastMagic_2[i];
			save.playerCastMagic_3[i] = GameDataParty.playerCastMagic_3[i];
			save.playerCastMagic_4[i] = GameDataParty.playerCastMagic_4[i];
			save.playerCastMagic_5[i] = GameDataParty.playerCastMagic_5[i];
			save.playerCastMagic_6[i] = GameDataParty.playerCastMagic_6[i];
			save.playerCastMagic_7[i] = GameDataParty.playerCastMagic_7[i];
			save.playerCastMagic_8[i] = GameDataParty.playerCastMagic_8[i];

			save.availableTargetsAttack[i] = GameDataParty.availableTargetsAttack[i];
			save.availableTargetsItem[i] = GameDataParty.availableTargetsItem[i];
			save.availableTargetsCastMagic0[i] = GameDataParty.availableTargetsCastMagic0[i];
			save.availableTargetsCastMagic1[i] = GameDataParty.availableTargetsCastMagic1[i];
			save.availableTargetsCastMagic2[i] = GameDataParty.availableTargetsCastMagic2[i];
			save.availableTargetsCastMagic3[i] = GameDataParty.availableTargetsCastMagic3[i];
			save.availableTargetsCastMagic4[i] = GameDataParty.availableTargetsCastMagic4[i];
			save.availableTargetsCastMagic5[i] = GameDataParty.availableTargetsCastMagic5[i];
			save.availableTargetsCastMagic6[i] = GameDataParty.availableTargetsCastMagic6[i];
			save.availableTargetsCastMagic7[i] = GameDataParty.availableTargetsCastMagic7[i];
			save.availableTargetsCastMagic8[i] = GameDataParty.availableTargetsCastMagic8[i];
		}

		return save;
	}

	
	SavegameBackpack CreateSaveBackpack()
	{
		// The initializer copies every backpack counter. A new backpack item must be added both
		// here and in LoadGameFromFile to survive a save and load.
		SavegameBackpack save = new SavegameBackpack(){partyCoins = GameDataBackpack.partyCoins, 
														steak_raw = GameDataBackpack.steak_raw,
														steak_burned = GameDataBackpack.steak_burned,
														ketchup = GameDataBackpack.ketchup,
														steak_with_ketchup = GameDataBackpack.steak_with_ketchup,
														
														potion_hp_small = GameDataBackpack.potion_hp_small,
														potion_hp_medium = GameDataBackpack.potion_hp_medium,
														potion_hp_large = GameDataBackpack.potion_hp_large,
					
														potion_mp_small = GameDataBackpack.potion_mp_small,
														potion_mp_medium = GameDataBackpack.potion_mp_medium,
														potion_mp_large = GameDataBackpack.potion_mp_large,
					
														pences_patented_fairy_dust = GameDataBackpack.pences_patented_fairy_dust,
														smellingSalts = GameDataBackpack.smellingSalts,
														antidote = GameDataBackpack.antidote,
														eyedrop = GameDataBackpack.eyedrop,
														dietpill = GameDataBackpack.dietpill,
														dietcola = GameDataBackpack.dietcola,
														methamphetamine = GameDataBackpack.methamphetamine,
														tent = GameDataBackpack.tent,
														lubricant = GameDataBackpack.lubricant,
					
														weapon_1 = GameDataBackpack.weapon_1,
														weapon_2 = GameDataBackpack.weapon_2,
														weapon_3 = GameDataBackpack.weapon_3,
														weapon_4 = GameDataBackpack.weapon_4,
														weapon_5 = GameDataBackpack.weapon_5,
														armor_1 = GameDataBackpack.armor_1,
														armor_2 = GameDataBackpack.armor_2,
														armor_3 = GameDataBackpack.armor_3,
														armor_4 = GameDataBackpack.armor_4,
														armor_5 = GameDataBackpack.armor_5,
														belt_1 = GameDataBackpack.belt_1,
														belt_2 = GameDataBackpack.belt_2,
														belt_3 = GameDataBackpack.belt_3,
														belt_4 = GameDataBackpack.belt_4,
														belt_5 = GameDataBackpack.belt_5

		};
		return save;
	}

	SavegameCampaign CreateSaveCampaign()
	{
		SavegameCampaign save = new SavegameCampaign ();

		for (int i = 0; i < 99; i++) 
		{
			save.questIsDone [i] = GameDataCampaign.questIsDone [i];
			// Null names are skipped, so that slot keeps whatever default the new SavegameCampaign
			// holds.
			if (GameDataCampaign.questName [i] != null) 
			{
				save.questName [i] = GameDataCampaign.questName [i];
			}
		}
		return save;
	}

	SavegameTriggerChests CreateSaveTriggerChests()
	{
		SavegameTriggerChests save = new SavegameTriggerChests ();

		for (int i = 0; i < 99; i++) 
		{
			save.wasAlreadyActivated [i] = GameDataTriggerChests.wasAlreadyActivated [i];
		}
		return save;
	}

	public void disableMainGui ()
	{
		// The panel shrinks to zero scale instead of being deactivated. The two-argument Vector3
		// constructor sets z to 0, both here and in enableMainGui.
		PanelGuiRect.localScale = new Vector3(0,0);
	}

	public void enableMainGui ()
	{
		PanelGuiRect.localScale = new Vector3(1,1);
	}

	/// <summary>
	/// Waits two seconds, then for each tracked name finds the scene object and copies its saved
	/// wasAlreadyActivated flag onto a CutsceneTrigger, or otherwise onto an InteractWithPlayer.
	/// Objects with neither component are found but left unchanged.
	/// </summary>
	IEnumerator updateTriggerAndChestsAndTrump ()
	{
		yield return new WaitForSeconds (2.0f);//wegen dem EntryMapSwitcher mit BeamMeUp


		for(int i = 0; i < absoluteNumberOfTriggerChestShit; i++)
		{
			string objectName = GameDataTriggerChests.nameStuff[i];

			// Find is called twice for each object that is present, and an inactive object counts
			// as not found.
			if(GameObject.Find(objectName) != null)
			{
				triggerHelper[i] = GameObject.Find(objectName);

				Debug.Log("TriggerAndChests: Found Object: " + objectName);

				if (triggerHelper[i].GetComponent<CutsceneTrigger>() != null)
				{
					triggerHelper[i].GetComponent<CutsceneTrigger>().hasAlreadyTriggered = GameDataTriggerChests.wasAlreadyActivated[i];
					Debug.Log("TriggerAndChests: Restored: " + objectName);
				}
				else if (triggerHelper[i].GetComponent<InteractWithPlayer>() != null)
				{
					triggerHelper[i].GetComponent<InteractWithPlayer>().hasAlreadyTriggered = GameDataTriggerChests.wasAlreadyActivated[i];
					Debug.Log("TriggerAndChests: Restored: " + objectName);
				}
			}
			else
			{
				Debug.Log("TriggerAndChests: Not found: " + objectName);
			}
		}
	}

	/// <summary>
	/// Moves the Player-tagged object onto the waypoint whose waypointId matches. With several
	/// matches the last one in search order wins, and with none nothing moves. Every
	/// waypoint-tagged object must carry a Waypoint component, or the loop throws.
	/// </summary>
	public void spawnAtWaypoint (int waypoint)
	{
		GameObject waypointZiel = null;

		GameObject[] waypointObjs = GameObject.FindGameObjectsWithTag ("waypoint");
		GameObject TrumpSpawner = GameObject.FindGameObjectWithTag ("Player");

		foreach (GameObject obj in waypointObjs) 
		{
			if (obj.GetComponent<Waypoint> ().waypointId == waypoint) 
			{
				waypointZiel = obj;
				TrumpSpawner.transform.position = waypointZiel.transform.position;
			}
		}
	}

	/// <summary>
	/// Reads only the coordinates from the party save and moves the Trump object, leaving
	/// GameDataParty untouched.
	/// </summary>
	void LoadTrumpPositionFromSave()
	{
		if(File.Exists(Application.persistentDataPath + "/SavegameParty.covfefe"))
		{
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new SavegameBinder();
			using FileStream file = File.Open(Application.persistentDataPath + "/SavegameParty.covfefe", FileMode.Open);
			SavegameParty data = (SavegameParty)bf.Deserialize(file);
			file.Close();

			playerPosition.x = data.posX;
			playerPosition.y = data.posY;
			playerPosition.z = data.posZ;

			GameObject.Find("Trump").transform.position = playerPosition;
		}
	}

	//lässt beim Laden nur die Typen der Savegames und einfache Werte zu
	sealed class SavegameBinder : SerializationBinder
	{
		/// <summary>
		/// Resolves the assembly-qualified name with Type.GetType. An unknown or disallowed type
		/// throws instead of returning null, which aborts the whole Deserialize call.
		/// </summary>
		public override Type BindToType (string assemblyName, string typeName)
		{
			Type type = Type.GetType (typeName + ", " + assemblyName);
			if (type == null || !IsAllowed (type))
			{
				throw new SerializationException ("Unexpected type in savegame: " + typeName);
			}
			return type;
		}

		/// <summary>
		/// Arrays and List&lt;T&gt; are checked by their element type, recursively; for example
		/// int[][] reduces to int[] and then int, which is allowed. Other types pass only if they
		/// are primitive, an enum, string, decimal or declared in the same assembly as Game.
		/// </summary>
		static bool IsAllowed (Type type)
		{
			if (type.IsArray)
			{
				return IsAllowed (type.GetElementType ());
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition () == typeof(System.Collections.Generic.List<>))
			{
				return IsAllowed (type.GetGenericArguments ()[0]);
			}
			return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type.Assembly == typeof(Game).Assembly;
		}
	}
}
//////////////////////////////////////////////////////////END OF LIFE
