/*
 * Supplies the "joinPartyMerkel" delegate. It makes party member 3 available and active and puts
 * id 3 into battle slot 2. It then closes the dialogue the same way as PanelDialogueActionClose.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDialogueActionJoinMerkel : MonoBehaviour
{
    private PanelDialogue PanelDialogueScript;
    private Game game;
    private CutsceneAnimator cutsceneAnimatorScript;
    private Button m_AddButton;
    private Renderer m_Renderer;
    private GameObject gameObject;

    public UnityEngine.Events.UnityAction customAction;
    private float m_MyNumber;

    // Start is called before the first frame update
    void Start()
    {
        gameObject = GameObject.Find("Merkel");

        PanelDialogueScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogue>();
        game = GameObject.Find("WorldGameloop").GetComponent<Game>();
        cutsceneAnimatorScript = GameObject.Find("WorldGameloop").GetComponent<CutsceneAnimator>();

        customAction += joinMerkel;
    }

    /// <summary>
    /// Quest flag 10 is set by the button's action from chooseButtonAction, just before this.
    /// </summary>
    void joinMerkel()
    {
        GameDataParty.playerIsAvailable[3] = true;
        GameDataParty.playerIsActivePartyMember[3] = true;
        // startMerkelFight writes 10 into this same battle slot 2, so whichever of the two actions
        // runs last decides its value.
        GameDataParty.partyIDBattle[2] = 3;
        PanelDialogueScript.resetPanelCount();
        PanelDialogueScript.SwitchPanelOff();
        game.enableMainGui();

    }

}
