/*
 * Holds the button delegate that advances the battle dialogue. It steps panelCount forward by one
 * and redraws the panel from the new entry.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class PanelDialogueActionContinueBattle : MonoBehaviour
{

    PanelDialogueBattle PanelDialogueScript;

    Button m_AddButton;
    Renderer m_Renderer;

    public UnityAction customAction;

    float m_MyNumber = 0f;


    // Start is called before the first frame update
    void Start()
    {
        PanelDialogueScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueBattle>();

        customAction += new UnityAction(continueDialogue);
    }
    void continueDialogue()
    {
        // The increment must come before the redraw, because startOrUpdateDialogue reads
        // dialogueFromJson[panelCount].
        PanelDialogueScript.panelCount++;
        PanelDialogueScript.startOrUpdateDialogue();
    }
}
