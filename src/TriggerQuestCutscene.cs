/*
 * Starts a JSON-defined cutscene once, either when a collider enters the trigger or when the
 * required quests are done. It then watches the cutscene's steps for end-of-movement actions.
 * Start caches the cutscene manager on WorldGameloop and the TrumpControl on the Trump object, and
 * loads the saved activation flag. Update and OnTriggerEnter2D both go through
 * IfQuestThenCutscene, which calls startCutscene once the numbered quests are done. Afterwards,
 * checkForActionAfterMovement asks the manager each frame whether the current step's action has
 * run and stores the answer in one of five flags.
 */
using UnityEngine;

public class TriggerQuestCutscene : MonoBehaviour
{

    //Cutscene-Parameter
    public int numberOfStepsCutscene = 1; //Wenn == 1, dann wirkt der folgende Parameter für die restl. Dauer der Cutscene
    /// <summary>
    /// Not changed in this class, so the single-step path always checks step 1.
    /// </summary>
    private int currentCutsceneStep = 1; //für Multisteps
    /// <summary>
    /// IfQuestThenCutscene acts only on the values 1, 2 and 3, requiring that many of the numbered
    /// quests.
    /// </summary>
    public int numberOfTriggers; //wenn keine Bedingung, 0
    public string triggerQuestName1; //Name Parameter für QuestId
    public int triggerQuestId1;
    public string triggerQuestName2;
    public int triggerQuestId2;
    public string triggerQuestName3;
    public int triggerQuestId3;
    
    //Cutscene-Parameter
    public string nameCutscene;
    /// <summary>
    /// jsonAction goes to the manager both when the cutscene starts and on every end-action check.
    /// In single-step mode the check runs only when jsonAction is longer than 3 characters.
    /// </summary>
    public string jsonActors;
    public string jsonAction;
    public string jsonDialogue;

    private CutsceneManagerAndHistorian cutsceneManagerAndHistorianSkript;

    /// <summary>
    /// Mirrors GameDataTriggerChests.wasAlreadyActivated[saveDataId]. startCutscene sets it to
    /// true, so the cutscene starts at most once per save.
    /// </summary>
    public bool hasAlreadyTriggered;
    public int saveDataId;
    /// <summary>
    /// One flag for each step 1 to 5. Each flag holds the manager's last answer for its step, and
    /// once a flag is true that step is no longer checked.
    /// </summary>
    public bool actionAtEndWasTriggeredOne;
    public bool actionAtEndWasTriggeredTwo;
    public bool actionAtEndWasTriggeredThree;
    public bool actionAtEndWasTriggeredFour;
    public bool actionAtEndWasTriggeredFive;

    //bei Multicutscene in der Battle-Config pro step eine Zahl eine Zahl eintragen. (Nix da = keine Änderung in diesem Step)
    public int[] battleConfig = new int[6];
    
    //Bestimme Quest
    public string triggerQuestName;
    /// <summary>
    /// With triggerQuestName, an extra quest that Update requires to be done before it calls
    /// IfQuestThenCutscene. OnTriggerEnter2D does not check it.
    /// </summary>
    public int triggerQuestId;

    private TrumpControl trumpControlScript;

    private void Start() //get critical scripts
    {
        cutsceneManagerAndHistorianSkript = GameObject.Find("WorldGameloop").GetComponent<CutsceneManagerAndHistorian>();
        hasAlreadyTriggered = GameDataTriggerChests.wasAlreadyActivated[saveDataId];
        // Needs a scene object named Trump that carries TrumpControl. startCutscene uses it to
        // release the move button.
        trumpControlScript = GameObject.Find("Trump").GetComponent<TrumpControl>();
    }

    
    private void Update()
    {
        // Update needs both this single quest and the numbered quests. With numberOfTriggers 1,
        // for example, quests triggerQuestId and triggerQuestId1 must both be done.
        if (hasAlreadyTriggered == false && triggerQuestName == GameDataCampaign.questName[triggerQuestId] && GameDataCampaign.questIsDone[triggerQuestId] == true)
        {
            IfQuestThenCutscene();
            //trigger cutscene if triggered by quest state
        }
        
        // Neither branch checks hasAlreadyTriggered. The manager is therefore polled every frame,
        // even before the cutscene starts, until the relevant flag turns true.
        if (numberOfStepsCutscene == 1) //check for onEnd-Triggers
        {
            if (actionAtEndWasTriggeredOne == false)
            {
                if (jsonAction.Length > 3)
                {
                    checkForActionAfterMovement(currentCutsceneStep);
                }
            }
        }
        else //multicutscene, dann nicht mehr auf !hasAlreadyTriggered prüfen
        {
            // The manager's step counter starts at 0, while the flags and step numbers start at 1.
            // So x of 0 checks step 1 and x of 4 checks step 5; any other x checks nothing.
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

    public void OnTriggerEnter2D(Collider2D collider) //starte 
    {
        // This path skips the extra triggerQuestName check that Update applies.
        if (hasAlreadyTriggered == false)
        {
            IfQuestThenCutscene();
        }
    }

    public void OnTriggerExit2D(Collider2D collider)
    {
        
    }
    
    //-------interne Anweisungen-------

    public void startCutscene()
    {
        // LetGoMoveButton stops touch movement and also calls
        // RandomEncounter.StartPossibleEncounter.
        trumpControlScript.LetGoMoveButton();
        // The step is reset and the JSON set is stored and loaded before the start call, so the
        // manager plays this trigger's data from its first step.
        cutsceneManagerAndHistorianSkript.ResetCutsceneStep();
        cutsceneManagerAndHistorianSkript.setNewJsonSet(jsonDialogue, jsonAction, jsonActors);
        cutsceneManagerAndHistorianSkript.loadThreeJsons();
        // Receives the flag before it is set below. Because every caller checks the flag first,
        // the value passed is false.
        cutsceneManagerAndHistorianSkript.startCutsceneOrMonologueOrShit(hasAlreadyTriggered, jsonAction);
        hasAlreadyTriggered = true;
        // Any trigger that reads this saveDataId in Start now loads it as used.
        GameDataTriggerChests.wasAlreadyActivated[saveDataId] = true;
        cutsceneManagerAndHistorianSkript.configCutsceneBattle(battleConfig);
    }

    /// <summary>
    /// The manager gets the same jsonAction for every step. The step number only selects which flag
    /// stores the result, and steps outside 1 to 5 change nothing.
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
    
    //Conditions for triggering cutscene
    public void IfQuestThenCutscene()
    {
        // Repeats the hasAlreadyTriggered test, so either caller can use this method directly. &&
        // short-circuits, so the quest arrays are read only while each earlier condition holds.
        if (numberOfTriggers == 1)
        {
            if (hasAlreadyTriggered == false && triggerQuestName1 == GameDataCampaign.questName[triggerQuestId1] && GameDataCampaign.questIsDone[triggerQuestId1] == true)
            {
                startCutscene();
            }
        }
  
        if (numberOfTriggers == 2)
        {
            if (hasAlreadyTriggered == false && triggerQuestName1 == GameDataCampaign.questName[triggerQuestId1] && GameDataCampaign.questIsDone[triggerQuestId1] == true && triggerQuestName2 == GameDataCampaign.questName[triggerQuestId2] && GameDataCampaign.questIsDone[triggerQuestId2] == true)
            {
                startCutscene();
            }
        }
  
        if (numberOfTriggers == 3)
        {
            if (hasAlreadyTriggered == false && triggerQuestName1 == GameDataCampaign.questName[triggerQuestId1] && GameDataCampaign.questIsDone[triggerQuestId1] == true && triggerQuestName2 == GameDataCampaign.questName[triggerQuestId2] && GameDataCampaign.questIsDone[triggerQuestId2] == true && triggerQuestName3 == GameDataCampaign.questName[triggerQuestId3] && GameDataCampaign.questIsDone[triggerQuestId3] == true)
            {
                startCutscene();
            }
        }
  
    }
}
