using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Jumps to the index stored in panelResponse by chooseButtonAction.
/// </summary>
public class PanelDialogueActionGotoPanel : MonoBehaviour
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

        customAction += gotoPanel;
    }

    void gotoPanel()
    {

        // This reads panelResponse at click time, which the clicked goto button has just set to
        // its own index.
        PanelDialogueScript.panelCount = PanelDialogueScript.panelResponse;
        PanelDialogueScript.startOrUpdateDialogue();


    }

}
