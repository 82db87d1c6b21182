using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Button action that starts the fight set through setBattleConfig, like PanelCareActionStartFight
/// does on the care panel.
/// </summary>
public class PanelDialogueActionStartFight : MonoBehaviour
{
    private PanelDialogue PanelDialogueScript;
    private BattlesceneLoader BattlesceneLoaderScript;

    public UnityEngine.Events.UnityAction customAction;

    // Start is called before the first frame update
    void Start()
    {
        PanelDialogueScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogue>();
        BattlesceneLoaderScript = GameObject.Find("WorldGameloop").GetComponent<BattlesceneLoader>();

        customAction += startFight;
    }

    void startFight()
    {
        if (PanelDialogueScript.questName != null)
        {
            GameDataMonsters.questName = PanelDialogueScript.questName;
        }

        BattlesceneLoaderScript.loadEnemiesDefined(PanelDialogueScript.battleConfig);
        BattlesceneLoaderScript.startBattle();
    }

}
