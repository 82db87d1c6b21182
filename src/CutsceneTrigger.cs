/*
 * Starts a cutscene when a 2D collider enters it or when a named quest is done, and then polls
 * every frame for the end-of-move action of each step. Its fired state is read from and written to
 * GameDataTriggerChests.wasAlreadyActivated at saveDataId. Starting goes through
 * CutsceneManagerAndHistorian, which loads the three JSON names set here. Up to five steps each
 * have a flag that stops polling once the manager reports that step's action done.
 */
using UnityEngine;

//This script is the triggerpoint for a cutscene
//in here you can configure it, call its dialogue json and cutscene transform json

public class CutsceneTrigger : MonoBehaviour
{

    public string nameCutscene;
    private CutsceneManagerAndHistorian cutsceneManagerAndHistorianSkript;

    public string jsonActors;
    public string jsonAction;
	public string jsonDialogue;

    public bool hasAlreadyTriggered;

    /// <summary>
    /// Values above one switch Update to per-step polling; only steps one to five have flags.
    /// </summary>
    public int numberOfStepsCutscene = 1;

    /// <summary>
    /// Stays 1 and is used only for single-step cutscenes.
    /// </summary>
    private int currentCutsceneStep = 1;

	public int saveDataId;
    public bool actionAtEndWasTriggeredOne, actionAtEndWasTriggeredTwo, actionAtEndWasTriggeredThree, actionAtEndWasTriggeredFour, actionAtEndWasTriggeredFive;

    public string triggerQuestName;
    public int triggerQuestId;

    public int[] battleConfig = new int[6];

    private TrumpControl trumpControlScript;


    void Start()
    {
        cutsceneManagerAndHistorianSkript = GameObject.Find("WorldGameloop").GetComponent<CutsceneManagerAndHistorian>();
        // Restores the fired state, so a trigger that fired earlier will neither collide nor
        // quest-start again.
        hasAlreadyTriggered = GameDataTriggerChests.wasAlreadyActivated[saveDataId];

        trumpControlScript = GameObject.Find("Trump").GetComponent<TrumpControl>();
    }


    void Update()
    {
        // Quest start fires when the quest at triggerQuestId has the expected name and is done.
        // startCutscene sets hasAlreadyTriggered, which stops this from repeating every frame.
        if(!hasAlreadyTriggered && triggerQuestName == GameDataCampaign.questName[triggerQuestId] && GameDataCampaign.questIsDone[triggerQuestId]) {


            startCutscene();
        }


        if(numberOfStepsCutscene == 1) {

            // Skipped when the action name has three characters or fewer, since there is then no
            // action to wait for.
            if(!actionAtEndWasTriggeredOne && jsonAction.Length > 3) {

                checkForActionAfterMovement(currentCutsceneStep);
            }

        }
        else {

            // The manager returns the animator's step minus one, so values 0 to 4 map to steps 1
            // to 5; any other value checks nothing.
            int presentStep = cutsceneManagerAndHistorianSkript.getCurrentCutsceneStepForTrigger();

            if(presentStep == 0 && !actionAtEndWasTriggeredOne) {

                checkForActionAfterMovement(1);
            }
            else if(presentStep == 1 && !actionAtEndWasTriggeredTwo) {

                checkForActionAfterMovement(2);

            }
            else if(presentStep == 2 && !actionAtEndWasTriggeredThree) {

                checkForActionAfterMovement(3);

            }
            else if(presentStep == 3 && !actionAtEndWasTriggeredFour) {

                checkForActionAfterMovement(4);

            }
            else if(presentStep == 4 && !actionAtEndWasTriggeredFive) {

                checkForActionAfterMovement(5);

            }

        }



    }

    public void OnTriggerEnter2D(Collider2D collider)
    {
        if(!hasAlreadyTriggered) {

            startCutscene();
        }
    }

    public void OnTriggerExit2D(Collider2D collider)
    {

    }

    public void startCutscene() {

        trumpControlScript.LetGoMoveButton();
        // The step is reset before the names are set and loaded, so the step 0 files are read.
        cutsceneManagerAndHistorianSkript.ResetCutsceneStep();
        cutsceneManagerAndHistorianSkript.setNewJsonSet(jsonDialogue, jsonAction, jsonActors);
        cutsceneManagerAndHistorianSkript.loadThreeJsons();

        // hasAlreadyTriggered is passed before it is set true, so the first start takes the
        // animated path when an action name of four or more characters is set.
        cutsceneManagerAndHistorianSkript.startCutsceneOrMonologueOrShit(hasAlreadyTriggered, jsonAction);

        hasAlreadyTriggered = true;

        GameDataTriggerChests.wasAlreadyActivated[saveDataId] = true;

		// The battle config is handed over after the cutscene has started.
		cutsceneManagerAndHistorianSkript.configCutsceneBattle(battleConfig);


		

	}

    public void checkForActionAfterMovement(int step) {

        // Each flag takes the manager's reply, so a false reply leaves that step to be polled
        // again next frame. Steps outside 1 to 5 change nothing.
        if(step == 1) {

            actionAtEndWasTriggeredOne = cutsceneManagerAndHistorianSkript.checkForActionAfterMoveAndMarkDone(jsonAction);
       }
        if(step == 2) {

            actionAtEndWasTriggeredTwo = cutsceneManagerAndHistorianSkript.checkForActionAfterMoveAndMarkDone(jsonAction);
       }
        if(step == 3) {

            actionAtEndWasTriggeredThree = cutsceneManagerAndHistorianSkript.checkForActionAfterMoveAndMarkDone(jsonAction);
       }
        if(step == 4) {

            actionAtEndWasTriggeredFour = cutsceneManagerAndHistorianSkript.checkForActionAfterMoveAndMarkDone(jsonAction);
       }
        if(step == 5) {

            actionAtEndWasTriggeredFive = cutsceneManagerAndHistorianSkript.checkForActionAfterMoveAndMarkDone(jsonAction);
       }
    }
}
