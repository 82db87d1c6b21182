/*
 * Holds the cast actions for spells aimed at the party, plus the animation and cost each uses.
 * PanelSpells stores values through setAnimationInt and setSpellCost and binds spellOne, spellTwo
 * or spellThree to a button. On click, a cast method plays the stored animation on the caster's
 * animator, deducts the stored cost from the caster's MP and hands over to target selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelSpellsActionParty : MonoBehaviour
{
    PanelSpells PanelSpellsScript;
    BattlesceneActorPrefabManager BattlesceneActorPrefabManagerScript;

    BattlesceneGameLoop gameLoop;

    Button m_AddButton;

    Renderer m_Renderer;

    public UnityEngine.Events.UnityAction spellOne;

    public UnityEngine.Events.UnityAction spellTwo;

    public UnityEngine.Events.UnityAction spellThree;

    float m_MyNumber;

    public int pressedButton;

    int[] animationId = new int[8];

    int[] spellCost = new int[8];

    void Start()
    {
        gameLoop = GameObject.Find("BattleLogic").GetComponent<BattlesceneGameLoop>();
        PanelSpellsScript = GameObject.Find("PanelSpells").GetComponent<PanelSpells>();
        BattlesceneActorPrefabManagerScript = GameObject.Find("BattleLogic").GetComponent<BattlesceneActorPrefabManager>();

        // Adding to a null delegate creates it, so these fields stay null until Start runs.
        spellOne += castSpellOne;

        spellTwo += castSpellTwo;

        spellThree += castSpellThree;
    }

    public void setAnimationInt(int spellNumber, int animation)
    {
        animationId[spellNumber] = animation;
    }
    public void setSpellCost(int spellNumber, int cost)
    {
        spellCost[spellNumber] = cost;
    }

    /// <summary>
    /// The slot indexes the animator and the character ID indexes MP; with 10 MP and cost 3 the
    /// caster is left with 7. No MP check happens here, so MP can drop below zero; the only check
    /// is the button state set in PanelSpells.
    /// </summary>
    void castSpellOne()
    {
        int presentActorSlot = PanelSpellsScript.presentActorSlot;
        int presentActor = GameDataParty.partyIDBattle[presentActorSlot];
        BattlesceneActorPrefabManagerScript.animator[presentActorSlot].SetInteger("transitionInt", animationId[0]);
        GameDataParty.playerCurrentMP[presentActor] -= spellCost[0];

        PanelSpellsScript.SwitchPanelOff();
        gameLoop.toggleDisabledTargetGUI();
    }

    void castSpellTwo()
    {
        int presentActorSlot = PanelSpellsScript.presentActorSlot;
        int presentActor = GameDataParty.partyIDBattle[presentActorSlot];
        BattlesceneActorPrefabManagerScript.animator[presentActorSlot].SetInteger("transitionInt", animationId[1]);
        GameDataParty.playerCurrentMP[presentActor] -= spellCost[1];

        PanelSpellsScript.SwitchPanelOff();
        gameLoop.toggleDisabledTargetGUI();
    }

    void castSpellThree()
    {
        int presentActorSlot = PanelSpellsScript.presentActorSlot;
        int presentActor = GameDataParty.partyIDBattle[presentActorSlot];
        BattlesceneActorPrefabManagerScript.animator[presentActorSlot].SetInteger("transitionInt", animationId[2]);
        GameDataParty.playerCurrentMP[presentActor] -= spellCost[2];

        PanelSpellsScript.SwitchPanelOff();
        gameLoop.toggleDisabledTargetGUI();
    }
}
