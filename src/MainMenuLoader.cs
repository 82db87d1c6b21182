/*
 * Handles the main menu's start options. Each new-game entry resets the static game-data classes
 * with their initTutorial methods and then loads a scene by name. LoadGame instead restores those
 * classes from binary save files and then loads the stored world map. Game state lives in static
 * classes, not in this component, so what the next scene sees depends on which of these methods
 * ran last. LoadGame reads four separate files under Application.persistentDataPath. Each file is
 * optional and handled on its own, and its fields are copied one by one into GameDataParty,
 * GameDataBackpack, GameDataCampaign and GameDataTriggerChests.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuLoader : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
    }
    // Update is called once per frame
    void Update ()
    {
    }

    /// <summary>
    /// Every initTutorial call runs before LoadLevel, so the first scene starts from the values
    /// those calls set.
    /// </summary>
    public void NewGame()
    {
        GameDataParty.initTutorial();
        GameDataBackpack.initTutorial();
        GameDataCampaign.initTutorial();
        GameDataTriggerChests.initTutorial();
        Application.LoadLevel("Prologue01");
    }

    /// <summary>
    /// Makes the same resets as NewGame but enters Prologue03.
    /// </summary>
    public void LoadMap2()
    {
        GameDataParty.initTutorial();
        GameDataBackpack.initTutorial();
        GameDataCampaign.initTutorial();
        GameDataTriggerChests.initTutorial();
        Application.LoadLevel("Prologue03");
    }

    /// <summary>
    /// Resets party, backpack and campaign only. GameDataTriggerChests keeps whatever flags it
    /// already holds, such as those restored by an earlier LoadGame in the same session.
    /// </summary>
    public void LoadDebugMap()
    {
        GameDataParty.initTutorial();
        GameDataBackpack.initTutorial();
        GameDataCampaign.initTutorial();
        Application.LoadLevel("WorldmapDebug");
    }

    /// <summary>
    /// The scene name is built by appending the number as written. 2 gives Prologue02, while 10
    /// gives Prologue010, because nothing pads or trims digits.
    /// </summary>
    public void LoadMap(int mapNumber)
    {
        GameDataParty.initTutorial();
        GameDataBackpack.initTutorial();
        GameDataCampaign.initTutorial();
        GameDataTriggerChests.initTutorial();
        Application.LoadLevel("Prologue0"+mapNumber);
    }

    /// <summary>
    /// The four blocks are independent. A missing file only logs and leaves that class as it is, so
    /// a run with only a party save keeps the backpack, campaign and chest values already in
    /// memory. The scene loaded at the end comes from GameDataParty.activeWorldmap, which holds the
    /// saved value only if the party file existed.
    /// </summary>
    public void LoadGame()
    {
        //Load Party
        if( System.IO.File.Exists(Application.persistentDataPath + "/SavegameParty.covfefe") ) {
            // Deserialize throws if the file is truncated or not a serialized object. The cast
            // throws if the file holds another type. Either failure ends LoadGame before any later
            // block and before the scene load.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using System.IO.FileStream file = System.IO.File.Open(Application.persistentDataPath + "/SavegameParty.covfefe", System.IO.FileMode.Open);
            SavegameParty savegameParty = (SavegameParty)binaryFormatter.Deserialize(file);
            // Closes the file before the copying starts. The using declaration still disposes the
            // stream when the if block ends, including when Deserialize throws.
            file.Close();

            // Four battle slots, 0 to 3, are copied, so the saved array needs at least four
            // entries.
            GameDataParty.partyIDBattle[0] =                    savegameParty.partyIDBattle[0];
            GameDataParty.partyIDBattle[1] =                    savegameParty.partyIDBattle[1];
            GameDataParty.partyIDBattle[2] =                    savegameParty.partyIDBattle[2];
            GameDataParty.partyIDBattle[3] =                    savegameParty.partyIDBattle[3];
            GameDataParty.activeWorldmap =                      savegameParty.activeWorldmap;
            GameDataParty.posX =                                savegameParty.posX;
            GameDataParty.posY =                                savegameParty.posY;
            GameDataParty.posZ =                                savegameParty.posZ;
            // Eleven character slots, indices 0 to 10. Every per-character array here, in both the
            // save object and GameDataParty, needs at least eleven entries, or an
            // IndexOutOfRangeException ends the load.
            for(int i=0; i<11; i=i+1){
                GameDataParty.playerAnimation[i] =              savegameParty.playerAnimation[i];
                GameDataParty.playerName[i] =                   savegameParty.playerName[i];
                GameDataParty.playerID[i] =                     savegameParty.playerID[i];
                GameDataParty.playerIsAvailable[i] =            savegameParty.playerIsAvailable[i];
                GameDataParty.playerIsActivePartyMember[i] =    savegameParty.playerIsActivePartyMember[i];
                GameDataParty.playerExperience[i] =             savegameParty.playerExperience[i];
                GameDataParty.playerLevel[i] =                  savegameParty.playerLevel[i];
                GameDataParty.playerMaxHP[i] =                  savegameParty.playerMaxHP[i];
                GameDataParty.playerCurrentHP[i] =              savegameParty.playerCurrentHP[i];
                GameDataParty.playerMaxMP[i] =                  savegameParty.playerMaxMP[i];
                GameDataParty.playerCurrentMP[i] =              savegameParty.playerCurrentMP[i];
                GameDataParty.playerAttack[i] =                 savegameParty.playerAttack[i];
                GameDataParty.playerDefense[i] =                savegameParty.playerDefense[i];
                GameDataParty.playerWillpower[i] =              savegameParty.playerWillpower[i];
                GameDataParty.playerStrength[i] =               savegameParty.playerStrength[i];
                GameDataParty.playerStamina[i] =                savegameParty.playerStamina[i];
                GameDataParty.playerSpeed[i] =                  savegameParty.playerSpeed[i];
                GameDataParty.playerAlternativeFacts[i] =       savegameParty.playerAlternativeFacts[i];

                // Nine spell slots per character. Each slot is its own array indexed by character.
                GameDataParty.playerCastMagic_0[i] =            savegameParty.playerCastMagic_0[i];
                GameDataParty.playerCastMagic_1[i] =            savegameParty.playerCastMagic_1[i];
                GameDataParty.playerCastMagic_2[i] =            savegameParty.playerCastMagic_2[i];
                GameDataParty.playerCastMagic_3[i] =            savegameParty.playerCastMagic_3[i];
                GameDataParty.playerCastMagic_4[i] =            savegameParty.playerCastMagic_4[i];
                GameDataParty.playerCastMagic_5[i] =            savegameParty.playerCastMagic_5[i];
                GameDataParty.playerCastMagic_6[i] =            savegameParty.playerCastMagic_6[i];
                GameDataParty.playerCastMagic_7[i] =            savegameParty.playerCastMagic_7[i];
                GameDataParty.playerCastMagic_8[i] =            savegameParty.playerCastMagic_8[i];

                // Target lists for attack, item and each of the nine spell slots, copied per
                // character.
                GameDataParty.availableTargetsAttack[i] =       savegameParty.availableTargetsAttack[i];
                GameDataParty.availableTargetsItem[i] =         savegameParty.availableTargetsItem[i];
                GameDataParty.availableTargetsCastMagic0[i] =   savegameParty.availableTargetsCastMagic0[i];
                GameDataParty.availableTargetsCastMagic1[i] =   savegameParty.availableTargetsCastMagic1[i];
                GameDataParty.availableTargetsCastMagic2[i] =   savegameParty.availableTargetsCastMagic2[i];
                GameDataParty.availableTargetsCastMagic3[i] =   savegameParty.availableTargetsCastMagic3[i];
                GameDataParty.availableTargetsCastMagic4[i] =   savegameParty.availableTargetsCastMagic4[i];
                GameDataParty.availableTargetsCastMagic5[i] =   savegameParty.availableTargetsCastMagic5[i];
                GameDataParty.availableTargetsCastMagic6[i] =   savegameParty.availableTargetsCastMagic6[i];
                GameDataParty.availableTargetsCastMagic7[i] =   savegameParty.availableTargetsCastMagic7[i];
                GameDataParty.availableTargetsCastMagic8[i] =   savegameParty.availableTargetsCastMagic8[i];
            }
            Debug.Log("Loaded Data Party");
        }else{
            Debug.Log("No savegame for party found!");
        }


        //Load Backpack
        if( System.IO.File.Exists(Application.persistentDataPath + "/SavegameBackpack.covfefe") ) {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using System.IO.FileStream file = System.IO.File.Open(Application.persistentDataPath + "/SavegameBackpack.covfefe", System.IO.FileMode.Open);
            SavegameBackpack savegameBackpack = (SavegameBackpack)binaryFormatter.Deserialize(file);
            file.Close();

            // Item counts are copied field by field. A field in GameDataBackpack that is not
            // listed here keeps its current value after loading.
            GameDataBackpack.partyCoins =                   savegameBackpack.partyCoins;
            GameDataBackpack.steak_raw =                    savegameBackpack.steak_raw;
            GameDataBackpack.steak_burned =                 savegameBackpack.steak_burned;
            GameDataBackpack.ketchup =                      savegameBackpack.ketchup;
            GameDataBackpack.steak_with_ketchup =           savegameBackpack.steak_with_ketchup;
            GameDataBackpack.potion_hp_small =              savegameBackpack.potion_hp_small;
            GameDataBackpack.potion_hp_medium =             savegameBackpack.potion_hp_medium;
            GameDataBackpack.potion_hp_large =              savegameBackpack.potion_hp_large;
            GameDataBackpack.potion_mp_small =              savegameBackpack.potion_mp_small;
            GameDataBackpack.potion_mp_medium =             savegameBackpack.potion_mp_medium;
            GameDataBackpack.potion_mp_large =              savegameBackpack.potion_mp_large;
            GameDataBackpack.pences_patented_fairy_dust =   savegameBackpack.pences_patented_fairy_dust;
            GameDataBackpack.smellingSalts =                savegameBackpack.smellingSalts;
            GameDataBackpack.antidote =                     savegameBackpack.antidote;
            GameDataBackpack.eyedrop =                      savegameBackpack.eyedrop;
            GameDataBackpack.dietpill =                     savegameBackpack.dietpill;
            GameDataBackpack.dietcola =                     savegameBackpack.dietcola;
            GameDataBackpack.methamphetamine =              savegameBackpack.methamphetamine;
            GameDataBackpack.tent =                         savegameBackpack.tent;
            GameDataBackpack.lubricant =                    savegameBackpack.lubricant;
            GameDataBackpack.weapon_1 =                     savegameBackpack.weapon_1;
            GameDataBackpack.weapon_2 =                     savegameBackpack.weapon_2;
            GameDataBackpack.weapon_3 =                     savegameBackpack.weapon_3;
            GameDataBackpack.weapon_4 =                     savegameBackpack.weapon_4;
            GameDataBackpack.weapon_5 =                     savegameBackpack.weapon_5;
            GameDataBackpack.armor_1 =                      savegameBackpack.armor_1;
            GameDataBackpack.armor_2 =                      savegameBackpack.armor_2;
            GameDataBackpack.armor_3 =                      savegameBackpack.armor_3;
            GameDataBackpack.armor_4 =                      savegameBackpack.armor_4;
            GameDataBackpack.armor_5 =                      savegameBackpack.armor_5;
            GameDataBackpack.belt_1 =                       savegameBackpack.belt_1;
            GameDataBackpack.belt_2 =                       savegameBackpack.belt_2;
            GameDataBackpack.belt_3 =                       savegameBackpack.belt_3;
            GameDataBackpack.belt_4 =                       savegameBackpack.belt_4;
            GameDataBackpack.belt_5 =                       savegameBackpack.belt_5;

            Debug.Log("Loaded Data Backpack");
        }else{
            Debug.Log("No savegame for backpack found!");
        }


        //Load Campaign
        if( System.IO.File.Exists(Application.persistentDataPath + "/SavegameCampaign.covfefe") ) {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using System.IO.FileStream file = System.IO.File.Open(Application.persistentDataPath + "/SavegameCampaign.covfefe", System.IO.FileMode.Open);
            SavegameCampaign savegameCampaign = (SavegameCampaign)binaryFormatter.Deserialize(file);
            file.Close();

            // 99 quest slots, indices 0 to 98. Both arrays need at least that many entries.
            for(int i=0; i<99; i=i+1){
                GameDataCampaign.questIsDone[i] =                   savegameCampaign.questIsDone[i];
                // A null saved name leaves the name already in GameDataCampaign, while the
                // completion flag is copied in every case.
                if( savegameCampaign.questName[i]!=null ){
                    GameDataCampaign.questName[i] =                 savegameCampaign.questName[i];
                }
            }

            Debug.Log("Loaded Data Campaign");
        }else{
            Debug.Log("No savegame for campaign found!");
        }

        //Load triggersChests
        if( System.IO.File.Exists(Application.persistentDataPath + "/SavegameTriggerChests.covfefe") ) {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using System.IO.FileStream file = System.IO.File.Open(Application.persistentDataPath + "/SavegameTriggerChests.covfefe", System.IO.FileMode.Open);
            SavegameTriggerChests savegameTriggerChests= (SavegameTriggerChests)binaryFormatter.Deserialize(file);
            file.Close();

            // Restores 99 opened flags, indices 0 to 98, which InteractWithPlayer reads through
            // saveDataId.
            for(int i=0; i<99; i=i+1){
                GameDataTriggerChests.wasAlreadyActivated[i] =                   savegameTriggerChests.wasAlreadyActivated[i];
            }

            Debug.Log("Loaded Data TriggerChests");
        }else{
            Debug.Log("No savegame for Maptrigger found!");
        }


        //Load Map from Gameplayconfig

        Application.LoadLevel(GameDataParty.activeWorldmap);


    }




}
