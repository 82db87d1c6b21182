/*
 * Runs the battle item menu with seven fixed item buttons. LoadItems rebuilds the menu each time
 * it opens: it re-enables every button, writes the backpack counts into the labels, and hides
 * buttons for items that cannot be used. It then scales the panel up. chooseTarget hides the menu
 * and asks the game loop to switch on its target selection.
 */
using UnityEngine;
using UnityEngine.UI;


public class PanelItems : MonoBehaviour
{

    BattlesceneGameLoop gameloop;

    RectTransform PartyItemsRect;

    bool deadPartyMemberExists;

    string noItem = "-";

    /// <summary>
    /// Fixed slot order, shared by labels and checks: 0 small HP, 1 medium HP, 2 small AP, 3 medium
    /// AP, 4 smelling salt, 5 diet pill, 6 diet cola.
    /// </summary>
    Button[] itemButton = new Button[7];
    Text[] itemText = new Text[7];

    /// <summary>
    /// Lookups happen in Awake, which Unity runs before any Start in the scene.
    /// </summary>
    void Awake()
    {
        gameloop = GameObject.Find("BattleLogic").GetComponent<BattlesceneGameLoop>();

        PartyItemsRect = GameObject.Find("PanelItems").GetComponent<RectTransform>();
        SwitchPanelOff();

        for (int i = 0; i < 7; i++)
        {
            // Object names must match exactly, e.g. "itemButton[0]" and "itemText[0]"; a missing
            // one makes GetComponent fail on null.
            itemButton[i] = GameObject.Find("itemButton[" + i + "]").GetComponent<Button>();
            itemText[i] = GameObject.Find("itemText[" + i + "]").GetComponent<Text>();
        }
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    public void LoadItems()
    {
        // The order matters: the disable step only ever turns buttons off, so without enabling all
        // first, a button hidden earlier would stay hidden after a restock.
        EnableAllButtons();
        UpdateItemCount();
        DisableButtonsIfNoItemStockedOrNoOneToReviveOrShit();
        SwitchPanelOn();
    }
    public void initButtons()
    {
    }

    public void UpdateItemCount()
    {
        // Labels show stock counts, e.g. potion_hp_small of 2 gives "Small Potion HP x2".
        itemText[0].text = "Small Potion HP x"+GameDataBackpack.potion_hp_small;
        itemText[1].text = "Medium Potion HP x"+GameDataBackpack.potion_hp_medium;

        itemText[2].text = "Small Potion AP x"+GameDataBackpack.potion_mp_small;
        itemText[3].text = "Medium Potion AP x"+GameDataBackpack.potion_mp_medium;

        itemText[4].text = "Smelling Salt x" + GameDataBackpack.smellingSalts;
        
        itemText[5].text = "Diet Pill x"+GameDataBackpack.dietpill;
        itemText[6].text = "Diet Cola x"+GameDataBackpack.dietcola;
    }

    public void DisableButtonsIfNoItemStockedOrNoOneToReviveOrShit()
    {
        //gameplay100
        //disable buttons if the item in question is not in the backpack, but also disable smelling-salt if there is no dead party member. We don't need a "smellingsaltsused" variable, cause we're deleting items from the backpack directly
        deadPartyMemberExists = false;
        // Checks the four party slots; a slot counts as a dead member only if it is not alive and
        // its partyIDBattle is not 10.
        for (int i = 0; i < 4; i++)
        {
            if (gameloop.combatantNotDeadYet[i] == false && GameDataParty.partyIDBattle[i] != 10)
            {
                deadPartyMemberExists = true;
            }
        }

        // The test is below 1, so a count of zero or less hides the button.
        if (GameDataBackpack.potion_hp_small < 1)
        {
            itemButton[0].transform.GetComponent<CanvasRenderer>().SetAlpha(0.0f);
            itemButton[0].GetComponent<Button>().interactable = false;
        }
        if (GameDataBackpack.potion_hp_medium < 1)
        {
            itemButton[1].transform.GetComponent<CanvasRenderer>().SetAlpha(0.0f);
            itemButton[1].GetComponent<Button>().interactable = false;
        }

        if (GameDataBackpack.potion_mp_small < 1)
        {
            itemButton[2].transform.GetComponent<CanvasRenderer>().SetAlpha(0.0f);
            itemButton[2].GetComponent<Button>().interactable = false;
        }
        if (GameDataBackpack.potion_mp_medium < 1)
        {
            itemButton[3].transform.GetComponent<CanvasRenderer>().SetAlpha(0.0f);
            itemButton[3].GetComponent<Button>().interactable = false;
        }

        // Smelling salt is hidden either when none are stocked or when no one can be revived. For
        // example, with 3 salts and all members alive it is still hidden.
        if (GameDataBackpack.smellingSalts < 1 || deadPartyMemberExists == false)
        {
            itemButton[4].transform.GetComponent<CanvasRenderer>().SetAlpha(0.0f);
            itemButton[4].GetComponent<Button>().interactable = false;
        }

        if (GameDataBackpack.dietpill < 1)
        {
            itemButton[5].transform.GetComponent<CanvasRenderer>().SetAlpha(0.0f);
            itemButton[5].GetComponent<Button>().interactable = false;
        }
        if (GameDataBackpack.dietcola < 1)
        {
            itemButton[6].transform.GetComponent<CanvasRenderer>().SetAlpha(0.0f);
            itemButton[6].GetComponent<Button>().interactable = false;
        }
    }
    
    public void EnableAllButtons()
    {
        for(int i = 0; i < 7; i++)
        {
            // Both steps are needed: alpha 0 only hides the button and interactable false only
            // blocks clicks.
            itemButton[i].transform.GetComponent<CanvasRenderer>().SetAlpha(1.0f);
            itemButton[i].GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// Hiding the menu first clears the screen before the game loop toggles the target buttons.
    /// </summary>
    public void chooseTarget()
    {
        SwitchPanelOff();
        gameloop.toggleDisabledTargetGUI();
    }

    //visuals of this panel
    public void SwitchPanelOn()
    {
        //party panel becomes bigger
        PartyItemsRect.localScale = new Vector3(1, 1);
    }

    /// <summary>
    /// Scale 0 hides the panel while keeping its objects active, so the Find calls in Awake still
    /// work after the call just above.
    /// </summary>
    public void SwitchPanelOff()
    {
        PartyItemsRect.localScale = new Vector3(0, 0);
    }
}
