/*
 * Holds the cast actions for spells aimed at one enemy, with per-spell animation and cost tables
 * that PanelSpells fills. Each cast deducts the cost from the caster's MP and hides the spell
 * panel. It then passes an action number to BattlesceneGameLoop.SetAction: 5, 6 or 7 for spell
 * one, two or three.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelSpellsActionSingleEnemy : MonoBehaviour
{
    PanelSpellsActionSingleEnemy panelSpellsActionSingleEnemyScript;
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

    int costTrumpBlade = 1;

    int[] animationId = new int[8];

    int[] spellCost = new int[8];

    void Start()
    {
        panelSpellsActionSingleEnemyScript = GameObject.Find("PanelSpells").GetComponent<PanelSpellsActionSingleEnemy>();
        gameLoop = GameObject.Find("BattleLogic").GetComponent<BattlesceneGameLoop>();
        PanelSpellsScript = GameObject.Find("PanelSpells").GetComponent<PanelSpells>();
        BattlesceneActorPrefabManagerScript = GameObject.Find("BattleLogic").GetComponent<BattlesceneActorPrefabManager>();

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
    /// Unlike the other two casts, spell one sets no animator value and first switches off party
    /// targeting; animationId[0] is not read here. With cost 1, a caster with 4 MP is left with 3.
    /// </summary>
    void castSpellOne()
    {
        gameLoop.disableTargetGuiParty();

        int presentActorSlot = PanelSpellsScript.presentActorSlot;
        int presentActor = GameDataParty.partyIDBattle[presentActorSlot];
        GameDataParty.playerCurrentMP[presentActor] -= spellCost[0];

        PanelSpellsScript.SwitchPanelOff();
        gameLoop.SetAction(5);
    }

    /// <summary>
    /// The slot indexes the animator and the character ID indexes MP; no lower MP bound is applied
    /// before the subtraction.
    /// </summary>
    void castSpellTwo()
    {
        int presentActorSlot = PanelSpellsScript.presentActorSlot;
        int presentActor = GameDataParty.partyIDBattle[presentActorSlot];
        BattlesceneActorPrefabManagerScript.animator[presentActorSlot].SetInteger("transitionInt", animationId[1]);
        GameDataParty.playerCurrentMP[presentActor] -= spellCost[1];
        PanelSpellsScript.SwitchPanelOff();
        gameLoop.SetAction(6);
    }

    void castSpellThree()
    {

        int presentActorSlot = PanelSpellsScript.presentActorSlot;
        int presentActor = GameDataParty.partyIDBattle[presentActorSlot];
        BattlesceneActorPrefabManagerScript.animator[presentActorSlot].SetInteger("transitionInt", animationId[2]);
        GameDataParty.playerCurrentMP[presentActor] -= spellCost[2];
        PanelSpellsScript.SwitchPanelOff();
        gameLoop.SetAction(7);
    }
}
