/*
 * Fills the spell panel for the acting party member and binds its buttons to spell actions.
 * LoadSpells maps the acting slot from BattlesceneGameLoop to a character ID and picks a spell set
 * by that character's animation name. It stores costs here and on PanelSpellsActionParty or
 * PanelSpellsActionSingleEnemy, binds button labels and listeners, then disables buttons the
 * character cannot cast or pay for. presentActorSlot, set here, is what the action scripts read
 * when a bound spell fires.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelSpells : MonoBehaviour
{
    PanelSpellsActionParty PanelSpellsActionPartyScript;
    PanelSpellsActionSingleEnemy panelSpellsActionSingleEnemyScript;

    BattlesceneGameLoop gameloop;

    RectTransform PartySpellsRect;

    Button[] spellButton;
    Text[] spellText;

    /// <summary>
    /// Party slot of the current caster, 0 to 3; the action scripts read it at cast time to find
    /// the animator and the character ID.
    /// </summary>
    public int presentActorSlot;

    /// <summary>
    /// Cost per button, compared with current MP in DisableButtonsInfoSpellNotAvailable; an entry
    /// keeps its value from earlier loads until it is overwritten.
    /// </summary>
    int[] spellCost = new int[3];

    // Fills up the slot content per player.
    public GameObject[] TargetButton;

    string noSpell = "-";

    public PanelSpells()
    {
        spellButton = new Button[7];
        spellText = new Text[7];
        TargetButton = new GameObject[11];
    }

    void Awake()
    {
        PanelSpellsActionPartyScript = GameObject.Find("PanelSpells").GetComponent<PanelSpellsActionParty>();
        panelSpellsActionSingleEnemyScript = GameObject.Find("PanelSpells").GetComponent<PanelSpellsActionSingleEnemy>();

        gameloop = GameObject.Find("BattleLogic").GetComponent<BattlesceneGameLoop>();
        PartySpellsRect = GameObject.Find("PanelSpells").GetComponent<RectTransform>();
        SwitchPanelOff();

        for (var i = 0; i < 3; i++)
        {
            spellButton[i] = GameObject.Find("spellButton[" + i + "]").GetComponent<Button>();
            spellText[i] = GameObject.Find("spellText[" + i + "]").GetComponent<Text>();
        }

        for (var i = 0; i < 10; i++)
        {
            string currentTarget = "ButtonSlotID[" + i + "]";
            TargetButton[i] = GameObject.Find(currentTarget);
        }
    }

    void Start()
    {
    }

    public void LoadSpells()
    {
        // Standard ist mit 0 vorbelegt.
        presentActorSlot = gameloop.actingPlayer;
        int presentActor = GameDataParty.partyIDBattle[presentActorSlot];
        string presentCharacter = GameDataParty.playerAnimation[presentActor];

        // All three buttons are re-enabled first, because the previous actor's load may have
        // disabled them and nothing else turns them back on.
        spellButton[0].GetComponent<Button>().interactable = true;
        spellButton[1].GetComponent<Button>().interactable = true;
        spellButton[2].GetComponent<Button>().interactable = true;

        Debug.Log("Panel Spells: Loading Spells for: " + presentCharacter);

        switch (presentCharacter)
        {
            // Cost 3 is written both here, for the MP check below, and on the party action script,
            // which subtracts it; if the two differ, the check and the deduction disagree.
            case "Merkel":
                if (GameDataParty.playerCastMagic_0[presentActor] == true)
                {
                    spellCost[0] = 3;
                    PanelSpellsActionPartyScript.setAnimationInt(0, 5);
                    PanelSpellsActionPartyScript.setSpellCost(0, 3);
                    // The delegate field is read at this moment, so the action script's Start must
                    // already have subscribed its cast method.
                    OnSpellOne("Beerfest / 3 AP", PanelSpellsActionPartyScript.spellOne);
                }

                if (GameDataParty.playerCastMagic_1[presentActor] == true)
                {
                }

                // Runs after the costs are set so the MP check uses this character's values; e.g.
                // with cost 3 and 2 MP, button 0 keeps its label but is not interactable.
                DisableButtonsInfoSpellNotAvailable(presentActor);
                break;
            case "TrumpNormal":
                if (GameDataParty.playerCastMagic_0[presentActor] == true)
                {
                    spellCost[0] = 1;
                    panelSpellsActionSingleEnemyScript.setAnimationInt(0, 5);
                    panelSpellsActionSingleEnemyScript.setSpellCost(0, 1);
                    OnSpellOne("The Best Blade / 1 AP", panelSpellsActionSingleEnemyScript.spellOne);
                }
                DisableButtonsInfoSpellNotAvailable(presentActor);
                break;
            case "Pence":
                DisableButtonsInfoSpellNotAvailable(presentActor);
                break;
            // Any other name disables nothing, so the three buttons stay interactable with the
            // labels and listeners of the last load.
            default:
                Debug.Log("Spell Panel: Fuck it");
                break;
        }


    }

    //Zuordnungen für Buttons - Hier Name & Function angeben
    public void OnSpellOne(string newText, UnityEngine.Events.UnityAction action)
    {
        spellText[0].text = newText;
        // Clearing first keeps repeated loads from stacking handlers; RemoveAllListeners removes
        // only listeners added from script, not ones set in the Inspector.
        spellButton[0].onClick.RemoveAllListeners();
        spellButton[0].onClick.AddListener(action);
    }
    public void OnSpellTwo(string newText, UnityEngine.Events.UnityAction action)
    {
        spellText[1].text = newText;
        spellButton[1].onClick.RemoveAllListeners();
        spellButton[1].onClick.AddListener(action);
    }

    public void OnSpellThree(string newText, UnityEngine.Events.UnityAction action)
    {
        spellText[2].text = newText;
        spellButton[2].onClick.RemoveAllListeners();
        spellButton[2].onClick.AddListener(action);
    }

    /// <summary>
    /// For each of the three spells, a character without the ability gets a disabled button
    /// labelled "-". A character with it gets a disabled button only if current MP is below
    /// spellCost for that index. playerId is the character ID, not the slot.
    /// </summary>
    public void DisableButtonsInfoSpellNotAvailable(int playerId)
    {
        if (GameDataParty.playerCastMagic_0[playerId] == false)
        {
            spellButton[0].GetComponent<Button>().interactable = false;
            spellText[0].text = "-";
        }
        else
        {
            if (GameDataParty.playerCurrentMP[playerId] < spellCost[0])
            {
                spellButton[0].GetComponent<Button>().interactable = false;
            }

        }

        if (GameDataParty.playerCastMagic_1[playerId] == false)
        {
            spellButton[1].GetComponent<Button>().interactable = false;
            spellText[1].text = "-";
        }
        else
        {
            if (GameDataParty.playerCurrentMP[playerId] < spellCost[1])
            {
                spellButton[1].GetComponent<Button>().interactable = false;
            }
        }

        if (GameDataParty.playerCastMagic_2[playerId] == false)
        {
            spellButton[2].GetComponent<Button>().interactable = false;
            spellText[2].text = "-";
        }
        else
        {
            if (GameDataParty.playerCurrentMP[playerId] < spellCost[2])
            {
                spellButton[2].GetComponent<Button>().interactable = false;
            }
        }
    }

    //this function is called by the Action buttons as its onClick event, so I don't have to manually write one for each.
    public void chooseTarget()
    {
        SwitchPanelOff();
        gameloop.toggleDisabledTargetGUI();
    }

    public void SwitchPanelOn()
    {
        PartySpellsRect.localScale = new Vector3(1, 1);
    }

    public void SwitchPanelOff()
    {
        PartySpellsRect.localScale = new Vector3(0, 0);

    }

    /// <summary>
    /// buttonId must be 0 to 9, the slots Awake looked up; GameObject.Find leaves a missing or
    /// inactive slot null, and this call then throws.
    /// </summary>
    public void SetTargetButtonListener(int buttonId, UnityEngine.Events.UnityAction action)
    {
        TargetButton[buttonId].GetComponent<Button>().onClick.RemoveAllListeners();
        TargetButton[buttonId].GetComponent<Button>().onClick.AddListener(action);
    }

}
