/*
 * Supplies the close delegate used for "exitDialogue", "nothing" and unknown button names. It
 * resets PanelDialogue's counters, hides the panel and re-enables the main GUI.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDialogueActionClose : MonoBehaviour
{
    private PanelDialogue PanelDialogueScript;
    private Game game;
    private CutsceneAnimator cutsceneAnimatorScript;
    private Button m_AddButton;
    private Renderer m_Renderer;

    public UnityEngine.Events.UnityAction customAction;
    private float m_MyNumber;

    // Start is called before the first frame update
    void Start()
    {
        PanelDialogueScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogue>();
        game = GameObject.Find("WorldGameloop").GetComponent<Game>();
        cutsceneAnimatorScript = GameObject.Find("WorldGameloop").GetComponent<CutsceneAnimator>();

        customAction += closeDialogue;
    }

    void closeDialogue()
    {

        // The counters are reset before hiding, so the next dialogue opened starts at entry 0 with
        // no goto target left over.
        PanelDialogueScript.resetPanelCount();
        PanelDialogueScript.SwitchPanelOff();
        game.enableMainGui();

    }

}
