/*
 * Holds the button delegate that closes the battle dialogue. PanelDialogueBattle hands this
 * delegate to its buttons, and it resets the panel counters before shrinking the panel away.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class PanelDialogueActionCloseBattle : MonoBehaviour
{
    PanelDialogueBattle PanelDialogueBattleScript;

    Button m_AddButton;
    Renderer m_Renderer;

    public UnityAction customAction;

    float m_MyNumber = 0f;

    // Start is called before the first frame update
    void Start()
    {
        PanelDialogueBattleScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueBattle>();

        // customAction stays null until this Start runs, so any dialogue buttons must be bound
        // only after that.
        customAction += new UnityAction(closeDialogue);
    }

    void closeDialogue()
    {
       // Resetting first means the next dialogue started reads from panel 0.
       PanelDialogueBattleScript.resetPanelCount();
       PanelDialogueBattleScript.SwitchPanelOff();
    }

}
