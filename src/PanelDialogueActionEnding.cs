/*
 * Supplies the "endingOne" delegate. It sets campaign quest flag 9 and then closes the dialogue
 * the same way as PanelDialogueActionClose.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDialogueActionEnding : MonoBehaviour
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

        customAction += closeForEnding;
    }

    void closeForEnding()
    {
        // Unlike the closure-based flags in chooseButtonAction, this flag is set inside the action
        // itself.
        GameDataCampaign.questIsDone[9] = true;
        PanelDialogueScript.resetPanelCount();
        PanelDialogueScript.SwitchPanelOff();
        game.enableMainGui();

    }

}
