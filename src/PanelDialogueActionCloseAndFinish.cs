/*
 * Supplies the "exitDialogueAndFinishQuest" delegate. It marks every campaign quest whose name
 * equals PanelDialogue.questName as done, then closes the dialogue the same way as
 * PanelDialogueActionClose.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDialogueActionCloseAndFinish : MonoBehaviour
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

        customAction += closeAndFinishQuest;
    }

    void closeAndFinishQuest()
    {

       // go through the whole array in case that the questname is not ordered
        for (int i = 0; i < 99; i++)
            if (GameDataCampaign.questName[i] == PanelDialogueScript.questName)
            {
                // The loop checks slots 0 through 98 and does not stop at the first match, so
                // duplicate names all get marked. If questName matches no slot, no flag changes.
                GameDataCampaign.questIsDone[i] = true;
            }

        PanelDialogueScript.resetPanelCount();
        PanelDialogueScript.SwitchPanelOff();
        game.enableMainGui();

    }

}
