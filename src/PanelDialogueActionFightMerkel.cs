/*
 * Supplies the "fightMerkel" delegate. It destroys the scene object found at start and removes
 * party member 3 from the available and active lists. It then puts id 10 into battle slot 2 and
 * loads the battle through Game's loader.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDialogueActionFightMerkel : MonoBehaviour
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
        // The target is looked up once, at start, so it must already exist and be active then.
        gameObject = GameObject.Find("Merkel");

        PanelDialogueScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogue>();
        game = GameObject.Find("WorldGameloop").GetComponent<Game>();
        cutsceneAnimatorScript = GameObject.Find("WorldGameloop").GetComponent<CutsceneAnimator>();

        customAction += startMerkelFight;
    }

    void startMerkelFight()
    {
        // The dialogue panel is neither reset nor hidden before the battle loads.
        Destroy(gameObject);
        GameDataParty.playerIsAvailable[3] = false;
        GameDataParty.playerIsActivePartyMember[3] = false;
        GameDataParty.partyIDBattle[2] = 10;
        game.battlesceneLoaderScript.LoadMerkelBattle();

    }

}
