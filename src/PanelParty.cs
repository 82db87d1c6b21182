/*
 * Shows name, HP and MP for four fixed party slots on the battle scene's stats panel. Start maps
 * each slot to a character ID from GameDataParty.partyIDBattle and reads names and maximum values
 * once. It then writes initial texts that hold a placeholder for the current value.
 * UpdatePartyStats or the per-slot methods later rewrite each line from the current HP and MP in
 * GameDataParty. Start must have run before any update call, since the updates rely on the cached
 * IDs, Text references and maxima.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelParty : MonoBehaviour
{

    /// <summary>
    /// Scaled between 1 and 0 to show or hide the panel while its GameObject stays active.
    /// </summary>
    RectTransform PartyPanelRect;

    /// <summary>
    /// Character IDs of slots 0 to 3, copied from GameDataParty.partyIDBattle once in Start; later
    /// changes to that array do not reach this panel.
    /// </summary>
    int[] partyID;

    Text NamePlayer0;
    Text NamePlayer1;
    Text NamePlayer2;
    Text NamePlayer3;

    // HP = Hit Points
    Text HpPlayer0;
    Text HpPlayer1;
    Text HpPlayer2;
    Text HpPlayer3;

    // MP = Magic Points
    Text MpPlayer0;
    Text MpPlayer1;
    Text MpPlayer2;
    Text MpPlayer3;

    /// <summary>
    /// Maximum HP per slot, read once in Start, so a change to GameDataParty.playerMaxHP during
    /// battle does not show here; the MP maxima below are cached the same way.
    /// </summary>
    int maxHpPlayer0;
    int maxHpPlayer1;
    int maxHpPlayer2;
    int maxHpPlayer3;

    int maxMpPlayer0;
    int maxMpPlayer1;
    int maxMpPlayer2;
    int maxMpPlayer3;

    void Start()
    {
        //Some debug code in case we start the battlescene directly
        if (GameDataParty.playerName[0] == null && GameDataMonsters.monsterName[0] == null)
        {
            GameDataParty.initDebug();
            GameDataMonsters.createSixMonsters();
            Debug.Log("No Party or Monster Data found. Init Debug as fallback.");
        }

        PartyPanelRect = GameObject.Find("Panel_Partystats").GetComponent<RectTransform>();
        GameObject gameLoop = GameObject.Find("BattlesceneGameLoop");

        //Initialize Characters
        int numberOfActiveMembers = GameDataParty.numberOfActivePartyMembers;
        partyID = new int[4];
        // The copy needs at least four entries in partyIDBattle, and each copied ID must be a
        // valid index into playerName, playerMaxHP and playerMaxMP for the lookups below.
        for (int i = 0; i < 4; i++)
        {
            partyID[i] = GameDataParty.partyIDBattle[i];
        }
        Debug.Log("Active Party Members: " + partyID[0] + " " + partyID[1] + " " + partyID[2] + " " + partyID[3] + "");

        NamePlayer0 = GameObject.Find("Player_0_Name").GetComponent<Text>();
        NamePlayer1 = GameObject.Find("Player_1_Name").GetComponent<Text>();
        NamePlayer2 = GameObject.Find("Player_2_Name").GetComponent<Text>();
        NamePlayer3 = GameObject.Find("Player_3_Name").GetComponent<Text>();

        HpPlayer0 = GameObject.Find("Player_0_HP").GetComponent<Text>();
        HpPlayer1 = GameObject.Find("Player_1_HP").GetComponent<Text>();
        HpPlayer2 = GameObject.Find("Player_2_HP").GetComponent<Text>();
        HpPlayer3 = GameObject.Find("Player_3_HP").GetComponent<Text>();

        MpPlayer0 = GameObject.Find("Player_0_MP").GetComponent<Text>();
        MpPlayer1 = GameObject.Find("Player_1_MP").GetComponent<Text>();
        MpPlayer2 = GameObject.Find("Player_2_MP").GetComponent<Text>();
        MpPlayer3 = GameObject.Find("Player_3_MP").GetComponent<Text>();

        NamePlayer0.text = GameDataParty.playerName[partyID[0]];
        NamePlayer1.text = GameDataParty.playerName[partyID[1]];
        NamePlayer2.text = GameDataParty.playerName[partyID[2]];
        NamePlayer3.text = GameDataParty.playerName[partyID[3]];

        maxMpPlayer0 = GameDataParty.playerMaxMP[partyID[0]];
        maxMpPlayer1 = GameDataParty.playerMaxMP[partyID[1]];
        maxMpPlayer2 = GameDataParty.playerMaxMP[partyID[2]];
        maxMpPlayer3 = GameDataParty.playerMaxMP[partyID[3]];

        maxHpPlayer0 = GameDataParty.playerMaxHP[partyID[0]];
        maxHpPlayer1 = GameDataParty.playerMaxHP[partyID[1]];
        maxHpPlayer2 = GameDataParty.playerMaxHP[partyID[2]];
        maxHpPlayer3 = GameDataParty.playerMaxHP[partyID[3]];

        // These first texts show a placeholder instead of the current value; real numbers appear
        // only after UpdatePartyStats or the matching UpdatePlayer method runs.
        MpPlayer0.text = "MP: TODO_CURRENT_MP/" + maxMpPlayer0;
        MpPlayer1.text = "MP: TODO_CURRENT_MP/" + maxMpPlayer1;
        MpPlayer2.text = "MP: TODO_CURRENT_MP/" + maxMpPlayer2;
        MpPlayer3.text = "MP: TODO_CURRENT_MP/" + maxMpPlayer3;

        HpPlayer0.text = "HP: TODO_CURRENT_HP/" + maxHpPlayer0;
        HpPlayer1.text = "HP: TODO_CURRENT_HP/" + maxHpPlayer1;
        HpPlayer2.text = "HP: TODO_CURRENT_HP/" + maxHpPlayer2;
        HpPlayer3.text = "HP: TODO_CURRENT_HP/" + maxHpPlayer3;
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void UpdatePartyStats()
    {
        UpdatePlayerZero();
        UpdatePlayerOne();
        UpdatePlayerTwo();
        UpdatePlayerThree();
    }

    public void SwitchPanelOn()
    {
        PartyPanelRect.localScale = new Vector3(1, 1);
    }

    public void SwitchPanelOff()
    {
        PartyPanelRect.localScale = new Vector3(0, 0);
    }

    /// <summary>
    /// Reads slot 0's current HP and MP by its character ID and pairs them with the cached maxima,
    /// e.g. 12 HP of 30 and 4 MP of 10 give "HP: 12/30" and "MP: 4/10". Nothing is clamped, so a
    /// stored value above the maximum or below zero is shown as is.
    /// </summary>
    public void UpdatePlayerZero()
    {
        int curHp = GameDataParty.playerCurrentHP[partyID[0]];
        int curMp = GameDataParty.playerCurrentMP[partyID[0]];

        HpPlayer0.text = "HP: " + curHp + "/" + maxHpPlayer0;
        MpPlayer0.text = "MP: " + curMp + "/" + maxMpPlayer0;
    }

    public void UpdatePlayerOne()
    {
        int curHp = GameDataParty.playerCurrentHP[partyID[1]];
        int curMp = GameDataParty.playerCurrentMP[partyID[1]];

        HpPlayer1.text = "HP: " + curHp + "/" + maxHpPlayer1;
        MpPlayer1.text = "MP: " + curMp + "/" + maxMpPlayer1;
    }

    public void UpdatePlayerTwo()
    {
        int curHp = GameDataParty.playerCurrentHP[partyID[2]];
        int curMp = GameDataParty.playerCurrentMP[partyID[2]];

        HpPlayer2.text = "HP: " + curHp + "/" + maxHpPlayer2;
        MpPlayer2.text = "MP: " + curMp + "/" + maxMpPlayer2;
    }

    public void UpdatePlayerThree()
    {
        int curHp = GameDataParty.playerCurrentHP[partyID[3]];
        int curMp = GameDataParty.playerCurrentMP[partyID[3]];

        HpPlayer3.text = "HP: " + curHp + "/" + maxHpPlayer3;
        MpPlayer3.text = "MP: " + curMp + "/" + maxMpPlayer3;
    }

    public void UpdatePlayerStats(int player)
    {

    }
}
