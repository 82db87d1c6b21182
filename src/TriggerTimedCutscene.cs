/*
 * Starts a JSON-defined cutscene a set delay after a collider enters the trigger, then watches the
 * cutscene's steps for end-of-movement actions. OnTriggerEnter2D only starts the timer. Update
 * counts timeLeftUntilTrigger down by frame time and, once it reaches zero, calls startCutscene if
 * the saved activation flag is unset. startCutscene hands the JSON strings and battle config to
 * the manager on WorldGameloop, then marks this trigger and its save slot as used. From then on,
 * every frame checks the current step's action through checkForActionAfterMovement.
 */
using UnityEngine;

public class TriggerTimedCutscene : MonoBehaviour
{

    /// <summary>
    /// Set by StartTimer and not cleared in this class, so after the first entry all of Update's
    /// work runs every frame.
    /// </summary>
    private bool triggerTimerRunning;
    
    //Cutscene-Parameter
    public int numberOfStepsCutscene = 1; //Wenn == 1, dann wirkt der folgende Parameter für die restl. Dauer der Cutscene
    private int currentCutsceneStep = 1; //für Multisteps
    /// <summary>
    /// Decremented in place, so the delay runs only once; entering the trigger again does not
    /// restore it.
    /// </summary>
    public float timeLeftUntilTrigger = 1.50f; //Time from entering to starting the cutscene
    
    //Cutscene-Parameter
    public string nameCutscene;
    public string jsonActors;
    public string jsonAction;
    public string jsonDialogue;

    private CutsceneManagerAndHistorian cutsceneManagerAndHistorianSkript;

    public bool hasAlreadyTriggered;
    public int saveDataId;
    public bool actionAtEndWasTriggeredOne;
    public bool actionAtEndWasTriggeredTwo;
    public bool actionAtEndWasTriggeredThree;
    public bool actionAtEndWasTriggeredFour;
    public bool actionAtEndWasTriggeredFive;

    //bei Multicutscene in der Battle-Config pro step eine Zahl eine Zahl eintragen. (Nix da = keine Änderung in diesem Step)
    public int[] battleConfig = new int[6];

    //Bestimme Quest
    public string triggerQuestName;
    public int triggerQuestId;

    private TrumpControl trumpControlScript;
    
    
    private void Start() //get critical scripts
    {
        cutsceneManagerAndHistorianSkript = GameObject.Find("WorldGameloop").GetComponent<CutsceneManagerAndHistorian>();
        // An out-of-range saveDataId throws here.
        hasAlreadyTriggered = GameDataTriggerChests.wasAlreadyActivated[saveDataId];
        // Needs a scene object named Trump that carries TrumpControl. startCutscene uses it to
        // release the move button.
        trumpControlScript = GameObject.Find("Trump").GetComponent<TrumpControl>();
    }

    private void Update()
    {
        //start cutscene after delay
        if (triggerTimerRunning == true)
        {
            //timer-control
            if (timeLeftUntilTrigger > 0)
            {
                // With the default 1.5 seconds at 60 frames per second, about 90 frames pass
                // before the value reaches zero or below.
                timeLeftUntilTrigger -= Time.deltaTime;
            }

            if (timeLeftUntilTrigger <= 0)
            {
                if (hasAlreadyTriggered == false)
                {
                    startCutscene();
                }

                if (hasAlreadyTriggered == false && triggerQuestName == GameDataCampaign.questName[triggerQuestId] && GameDataCampaign.questIsDone[triggerQuestId] == true)
                {
                    startCutscene();
                }
                //cutscene control
                if (numberOfStepsCutscene == 1) //check for onEnd-Triggers
                {
                    if (actionAtEndWasTriggeredOne == false)
                    {
                        // The single-step path checks currentCutsceneStep, which stays 1. It runs
                        // only while jsonAction is longer than 3 characters.
                        if (jsonAction.Length > 3)
                        {
                            checkForActionAfterMovement(currentCutsceneStep);
                        }
                    }
                }
                else //multicutscene, dann nicht mehr auf !hasAlreadyTriggered prüfen
                {
                    // The manager's step counter starts at 0, while the steps here start at 1. So
                    // x of 0 checks step 1 and x of 4 checks step 5; other values check nothing.
                    int x = cutsceneManagerAndHistorianSkript.getCurrentCutsceneStepForTrigger();

                    if (x == 0 && actionAtEndWasTriggeredOne == false)
                    {
                        checkForActionAfterMovement(1);
                    }
                    else if (x == 1 && actionAtEndWasTriggeredTwo == false)
                    {
                        checkForActionAfterMovement(2);

                    }
                    else if (x == 2 && actionAtEndWasTriggeredThree == false)
                    {
                        checkForActionAfterMovement(3);

                    }
                    else if (x == 3 && actionAtEndWasTriggeredFour == false)
                    {
                        checkForActionAfterMovement(4);

                    }
                    else if (x == 4 && actionAtEndWasTriggeredFive == false)
                    {
                        checkForActionAfterMovement(5);

                    }
                }
            }
            
        }
        
        
    }

    public void OnTriggerEnter2D(Collider2D collider) //starte 
    {
        // Any collider starts the delay, and entering again while the timer runs changes nothing.
        StartTimer();
    }

    public void OnTriggerExit2D(Collider2D collider)
    {
        
    }
    
    //-------interne Anweisungen-------

    public void startCutscene()
    {
        // Stops touch movement, and through TrumpControl also offers RandomEncounter a chance to
        // start.
        trumpControlScript.LetGoMoveButton();
        // The step is reset and the three JSON strings are stored and loaded before the start
        // call, so playback begins at this trigger's first step.
        cutsceneManagerAndHistorianSkript.ResetCutsceneStep();
        cutsceneManagerAndHistorianSkript.setNewJsonSet(jsonDialogue, jsonAction, jsonActors);
        cutsceneManagerAndHistorianSkript.loadThreeJsons();
        cutsceneManagerAndHistorianSkript.startCutsceneOrMonologueOrShit(hasAlreadyTriggered, jsonAction);
        hasAlreadyTriggered = true;
        // Any trigger that reads this saveDataId in Start now loads it as used.
        GameDataTriggerChests.wasAlreadyActivated[saveDataId] = true;
        cutsceneManagerAndHistorianSkript.configCutsceneBattle(battleConfig);
    }

    /// <summary>
    /// The manager gets the same jsonAction for every step. The step number only picks which flag
    /// keeps the result, and steps outside 1 to 5 change nothing.
    /// </summary>
    public void checkForActionAfterMovement(int step)
    {
        if (step == 1)
        {
            actionAtEndWasTriggeredOne = cutsceneManagerAndHistorianSkript.checkForActionAfterMoveAndMarkDone(jsonAction);
        }

        if (step == 2)
        {
            actionAtEndWasTriggeredTwo = cutsceneManagerAndHistorianSkript.checkForActionAfterMoveAndMarkDone(jsonAction);
        }

        if (step == 3)
        {
            actionAtEndWasTriggeredThree = cutsceneManagerAndHistorianSkript.checkForActionAfterMoveAndMarkDone(jsonAction);
        }

        if (step == 4)
        {
            actionAtEndWasTriggeredFour = cutsceneManagerAndHistorianSkript.checkForActionAfterMoveAndMarkDone(jsonAction);
        }

        if (step == 5)
        {
            actionAtEndWasTriggeredFive = cutsceneManagerAndHistorianSkript.checkForActionAfterMoveAndMarkDone(jsonAction);
        }
    }
    
    /// <summary>
    /// Public, so other code can start the delay without any collider entering.
    /// </summary>
    public void StartTimer()
    {
        triggerTimerRunning = true;
    }
    
}
