/*
 * Supplies the delegate that PanelCare attaches to its care button; invoking it hides the care
 * panel and re-enables the main GUI.
 */
using UnityEngine;
using UnityEngine.UI; // required for Slider UI

public class PanelCareActionClose : MonoBehaviour
{
    private PanelCare PanelCareScript;
    private Game game;                                  // For Disabling Movement
    private Button m_AddButton;
    private Renderer m_Renderer;
    private float m_MyNumber = 0.0f;
    public UnityEngine.Events.UnityAction customAction;

    // Use this for initialization
    void Start ()
    {
        PanelCareScript = GameObject.Find("PanelCare").GetComponent<PanelCare>();
        game = GameObject.Find("WorldGameloop").GetComponent<Game>();
        // customAction stays null until this runs. Delegates are immutable, so a copy PanelCare
        // takes before Start stays null.
        customAction += closeCareGame;
    }

    private void closeCareGame()
    {
        PanelCareScript.SwitchPanelOff();
        game.enableMainGui();
    }

}
