using UnityEngine;
using UnityEngine.SceneManagement; // holds all the methods for loading scenes
using UnityEngine.UI; // required for Slider UI

public class PanelCareActionStartFight : MonoBehaviour
{
    private PanelCare PanelCareScript;                  // Stuff for this Panel
    private PanelDialogue PanelDialogueScript;          // Stuff for data
    private BattlesceneLoader BattlesceneLoaderScript;  // For loading difficulty and enemy
    private Button m_AddButton;
    private Renderer m_Renderer;
    private float m_MyNumber = 0.0f;
    public UnityEngine.Events.UnityAction customAction;

    // Use this for initialization
    void Start ()
    {
        PanelCareScript = GameObject.Find("PanelCare").GetComponent<PanelCare>();
        PanelDialogueScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogue>();
        BattlesceneLoaderScript = GameObject.Find("WorldGameloop").GetComponent<BattlesceneLoader>();
        customAction += startFight;
    }

    private void startFight()
    {
        if (PanelDialogueScript.questName != null)
        {
            GameDataMonsters.questName = PanelDialogueScript.questName;
        }

        BattlesceneLoaderScript.loadEnemiesDefined(PanelDialogueScript.battleConfig);
        BattlesceneLoaderScript.startBattle();
    }

}
