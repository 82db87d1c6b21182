/*
 * Provides a fixed-cost blade cast and ten target actions. Start subscribes castTrumpBlade to
 * spellOne and one method per index 0 to 9 in customAction. Each of those passes its index to
 * BattlesceneGameLoop.EnterTargetManually, the same index range as the target buttons PanelSpells
 * looks up.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelSpellsTrumpBlade : MonoBehaviour
{
    PanelSpells PanelSpellsScript;
    BattlesceneActorPrefabManager BattlesceneActorPrefabManagerScript;
    BattlesceneGameLoop gameLoop;

    Button m_AddButton;

    Renderer m_Renderer;
    
    public UnityEngine.Events.UnityAction spellOne;

    float m_MyNumber;

    /// <summary>
    /// Entry i holds an action that enters target i; all entries stay null until Start runs.
    /// </summary>
    public UnityEngine.Events.UnityAction[] customAction = new UnityEngine.Events.UnityAction[10];

    void Start()
    {
        gameLoop = GameObject.Find("BattleLogic").GetComponent<BattlesceneGameLoop>();
        PanelSpellsScript = GameObject.Find("PanelSpells").GetComponent<PanelSpells>();
        BattlesceneActorPrefabManagerScript = GameObject.Find("BattleLogic").GetComponent<BattlesceneActorPrefabManager>();

        spellOne += castTrumpBlade;

        customAction[0] += trumpBladeZero;
        customAction[1] += trumpBladeOne;
        customAction[2] += trumpBladeTwo;
        customAction[3] += trumpBladeThree;
        customAction[4] += trumpBladeFour;
        customAction[5] += trumpBladeFive;
        customAction[6] += trumpBladeSix;
        customAction[7] += trumpBladeSeven;
        customAction[8] += trumpBladeEight;
        customAction[9] += trumpBladeNine;
    }

    /// <summary>
    /// Plays animation 5 on the caster's slot animator and takes exactly 1 MP from the character,
    /// e.g. 4 MP becomes 3. This cost is fixed here and does not follow the costs PanelSpells
    /// stores on the action scripts. The target buttons are reset afterwards.
    /// </summary>
    void castTrumpBlade()
    {
        int presentActorSlot = PanelSpellsScript.presentActorSlot;
        int presentActor = GameDataParty.partyIDBattle[presentActorSlot];
        BattlesceneActorPrefabManagerScript.animator[presentActorSlot].SetInteger("transitionInt", 5);
        GameDataParty.playerCurrentMP[presentActor]--;
        gameLoop.TargetButtonsSetToDefault();
    }

    void trumpBladeZero()
    {
        gameLoop.EnterTargetManually(0);
    }

    void trumpBladeOne()
    {
        gameLoop.EnterTargetManually(1);
    }

    void trumpBladeTwo()
    {
        gameLoop.EnterTargetManually(2);
    }

    void trumpBladeThree()
    {
        gameLoop.EnterTargetManually(3);
    }

    void trumpBladeFour()
    {
        gameLoop.EnterTargetManually(4);
    }

    void trumpBladeFive()
    {
        gameLoop.EnterTargetManually(5);
    }

    void trumpBladeSix()
    {
        gameLoop.EnterTargetManually(6);
    }

    void trumpBladeSeven()
    {
        gameLoop.EnterTargetManually(7);
    }

    void trumpBladeEight()
    {
        gameLoop.EnterTargetManually(8);
    }

    void trumpBladeNine()
    {
        gameLoop.EnterTargetManually(9);
    }
}
