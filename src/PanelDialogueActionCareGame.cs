/*
 * Once Start has run, its customAction hides the dialogue panel and starts PanelCare's care game
 * using the JSON name stored on PanelDialogue. chooseButtonAction returns this delegate for
 * "startCareGame".
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDialogueActionCareGame : MonoBehaviour
{
    private PanelDialogue PanelDialogueScript;
    private PanelCare PanelCareScript;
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
        PanelCareScript = GameObject.Find("PanelCare").GetComponent<PanelCare>();
        game = GameObject.Find("WorldGameloop").GetComponent<Game>();
        cutsceneAnimatorScript = GameObject.Find("WorldGameloop").GetComponent<CutsceneAnimator>();

        // customAction stays null until this line runs, and chooseButtonAction captures its value
        // at that moment.
        customAction += openCareGame;
    }

    void openCareGame()
    {
        PanelDialogueScript.SwitchPanelOff();
        // careGameJson is read at click time, so setCareJson must be called first. Unlike the
        // close actions, this does not reset panelCount.
        string json = PanelDialogueScript.careGameJson;
        PanelCareScript.startCareGame(json);

    }

}
