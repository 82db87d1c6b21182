/*
 * Holds the delegate that chooseButtonAction returns for "openShop"; Start builds it from
 * openShop.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDialogueActionOpenShop : MonoBehaviour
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

        // As with the other actions, customAction is null until this Start runs.
        customAction += openShop;
    }

    void openShop()
    {

    }

}
