using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only loads the battle. The dialogue panel is left as is, and quest flag 8 is set by the
/// button's action from chooseButtonAction, just before this.
/// </summary>
public class PanelDialogueActionFightObama : MonoBehaviour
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

        customAction += startObamaFight;
    }

    void startObamaFight()
    {
        game.battlesceneLoaderScript.LoadObamaBattle();

    }

}
