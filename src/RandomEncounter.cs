using UnityEngine;

//Zufallskampf: nach dem Loslassen einer Bewegungstaste wird kurz darauf einmal gewürfelt
//siehe: TrumpControl (LetGoMoveButton), PanelDialogue (startOrUpdateDialogue)

public class RandomEncounter : MonoBehaviour
{
    /// <summary>
    /// Chance of a fight per check, in percent; a map without battle data keeps 0.
    /// </summary>
    public int encounterChance = 0;
    private float delayBeforeCheck = 0.5f;

    private float timeLeftUntilCheck;
    private bool encounterIsPossible;

    private Game game;
    private BattlesceneLoader battlesceneLoaderScript;

    void Start()
    {
        game = GameObject.Find("WorldGameloop").GetComponent<Game>();
        battlesceneLoaderScript = GameObject.Find("WorldGameloop").GetComponent<BattlesceneLoader>();
    }

    void Update()
    {
        if (encounterIsPossible)
        {
            if (timeLeftUntilCheck > 0)
            {
                timeLeftUntilCheck -= Time.deltaTime;
            }
            else
            {
                encounterIsPossible = false;
                checkForEncounter();
            }
        }
    }

    public void StartPossibleEncounter()
    {
        encounterIsPossible = true;
        timeLeftUntilCheck = delayBeforeCheck;
    }

    public void DisablePossibleEncounter()
    {
        encounterIsPossible = false;
    }

    void checkForEncounter()
    {
        // Only while the player has control: dialogue, cutscene, care game and shop hide the main GUI.
        if (game.PanelGuiRect.localScale.x > 0 && UnityEngine.Random.Range(0, 100) < encounterChance)
        {
            battlesceneLoaderScript.loadEnemiesRandom();
        }
    }
}
