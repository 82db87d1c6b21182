/*
 * Supplies the "joinPartyPence" delegate. It destroys two spawned scene objects, sets campaign
 * flag 6, and makes party member 1 available and active with id 1 in battle slot 1. It then closes
 * the dialogue.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDialogueActionJoinPence : MonoBehaviour
{
    private PanelDialogue PanelDialogueScript;
    private Game game;
    private CutsceneAnimator cutsceneAnimatorScript;
    private Button m_AddButton;
    private Renderer m_Renderer;
    private GameObject gameObject;
    private GameObject gameObjectTwo;

    public UnityEngine.Events.UnityAction customAction;
    private float m_MyNumber;

    // Start is called before the first frame update
    void Start()
    {
        PanelDialogueScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogue>();
        game = GameObject.Find("WorldGameloop").GetComponent<Game>();
        cutsceneAnimatorScript = GameObject.Find("WorldGameloop").GetComponent<CutsceneAnimator>();

        customAction += joinPence;
    }

    void joinPence()
    {
        // These lookups happen at click time because the targets are instantiated copies, which
        // Unity names with a "(Clone)" suffix. Find returns null when no such object is active.
        gameObject = GameObject.Find("PenceNormal(Clone)");
        gameObjectTwo = GameObject.Find("Teleport(Clone)");
        Destroy(gameObject);
        Destroy(gameObjectTwo);
        GameDataCampaign.questIsDone[6] = true;
        GameDataParty.playerIsAvailable[1] = true;
        GameDataParty.playerIsActivePartyMember[1] = true;
        GameDataParty.partyIDBattle[1] = 1;
        PanelDialogueScript.resetPanelCount();
        PanelDialogueScript.SwitchPanelOff();
        game.enableMainGui();

    }

}
