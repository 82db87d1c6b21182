/*
 * Supplies the "nextCutsceneStep" delegate. It resets and hides the dialogue panel, then asks
 * CutsceneManagerAndHistorian to start the next cutscene step. Unlike the close actions, it does
 * not re-enable the main GUI.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDialogueActionCutsceneNextStep : MonoBehaviour
{
    private PanelDialogue PanelDialogueScript;
    private Game game;
    private CutsceneAnimator cutsceneAnimatorScript;
    private CutsceneManagerAndHistorian cutsceneManagerAndHistorianScript;
    private Button m_AddButton;
    private Renderer m_Renderer;

    public UnityEngine.Events.UnityAction customAction;
    private float m_MyNumber;

    // Start is called before the first frame update
    void Start()
    {
        PanelDialogueScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogue>();
        game = GameObject.Find("WorldGameloop").GetComponent<Game>();

        PanelDialogueScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogue>();
        cutsceneManagerAndHistorianScript = GameObject.Find("WorldGameloop").GetComponent<CutsceneManagerAndHistorian>();

        customAction += cutsceneNextStep;
    }

    void cutsceneNextStep()
    {

        // The reset and hide come before startNextStepInCutscene. If that step opens another
        // dialogue, it starts at entry 0 on a freshly drawn panel.
        PanelDialogueScript.resetPanelCount();
        PanelDialogueScript.SwitchPanelOff();

        cutsceneManagerAndHistorianScript.startNextStepInCutscene();

    }

}
