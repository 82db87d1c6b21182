/*
 * Supplies the "nextPanel" delegate, which adds one to PanelDialogue.panelCount and redraws. For
 * example, entry 2 becomes entry 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDialogueActionContinue : MonoBehaviour
{
    private PanelDialogue PanelDialogueScript;
    private Button m_AddButton;
    private Renderer m_Renderer;
    
    public UnityEngine.Events.UnityAction customAction;
    private float m_MyNumber;

    // Start is called before the first frame update
    void Start()
    {
        PanelDialogueScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogue>();

        customAction += continueDialogue;
    }

    void continueDialogue()
    {

        // The next entry must exist, because startOrUpdateDialogue indexes dialogueFromJson with
        // the new count directly.
        PanelDialogueScript.panelCount++;
        PanelDialogueScript.startOrUpdateDialogue();


    }

}
