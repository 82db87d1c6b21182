/*
 * Drives a multi-step cutscene by loading dialogue, action and actor JSON for each step from
 * Resources and handing them to the dialogue panel and to the CutsceneAnimator on WorldGameloop. A
 * trigger first resets the step, sets the three base names and loads step 0. It then starts either
 * an animated cutscene or a dialogue-only one. Later steps come through startNextStepInCutscene,
 * which bumps the shared step counter before reloading. The animator receives this counter each
 * time a cutscene or dialogue-only scene is started.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

//This script is not an old history teacher but is the master Manager for cutscene events (camera and dialogue)
//It gets populated by the cutscene trigger which one its timeframe calls this script what json (a filename for both action and dialogue)
//its going to load. So there it saves both actionjson (CutsceneActionJson) and dialogue json (DialogueJsonPanel)

public class CutsceneManagerAndHistorian : MonoBehaviour
{

    private Game game;
    private PrefabSpawner prefabSpawnerScript;

	//Json Data Set
	public CutsceneActorsJson[] cutsceneJsonActorsData = new CutsceneActorsJson[99];
	public CutsceneActionJson[] cutsceneJsonActionData = new CutsceneActionJson[99];
	public DialogueJsonPanel[] cutsceneJsonDialogueData = new DialogueJsonPanel[99];

	private PanelDialogue panelDialogueScript;
	private CutsceneAnimator cutsceneAnimatorScript;
	/// <summary>
	/// Base resource names; loadThreeJsons appends the current step number to each one.
	/// </summary>
	private string currentDialogueJson, currentActionJson, currentActorsJson;

    private bool actionAtEndOfSceneWasExecuted;

    public bool dialogueHasPlayedAlready;

    /// <summary>
    /// Zero-based step index. It is the numeric suffix of every resource name loaded and is passed
    /// to the animator on start.
    /// </summary>
    private int presentStepInCutscene;


    void Start()
    {
        // All four lookups need objects named WorldGameloop and PanelDialogue to exist in the
        // scene when Start runs.
        game = GameObject.Find("WorldGameloop").GetComponent<Game>();
        cutsceneAnimatorScript = GameObject.Find("WorldGameloop").GetComponent<CutsceneAnimator>();
        prefabSpawnerScript = GameObject.Find("WorldGameloop").GetComponent<PrefabSpawner>();
        panelDialogueScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogue>();
    }

    void Update()
    {

    }

    public void startCutsceneOrMonologueOrShit(bool cutsceneHasTriggered, string currentActionJsonString) {

        prefabSpawnerScript.ResetSpawnCounter();

        presentStepInCutscene = 0;
        game.disableMainGui();


        // The length test reads the stored action name given to setNewJsonSet. A name of four or
        // more characters plays the animated cutscene unless the trigger reports it already fired;
        // otherwise only dialogue plays.
        if(currentActionJson.Length > 3 && !cutsceneHasTriggered) {

            startCutscene(currentActionJsonString);
        }
        else {

            startDialogueOnlyCutscene();
        }
    
    }

    public bool checkForActionAfterMoveAndMarkDone(string actionJsonFromTriggerpoint) {

       // Cleared on every call, so a name mismatch or a false reply from the animator returns
       // false.
       actionAtEndOfSceneWasExecuted = false;      

       // Only a trigger whose action name matches the loaded set gets to query the animator.
       if(currentActionJson == actionJsonFromTriggerpoint) {

            bool returnedValueWasTrue = cutsceneAnimatorScript.checkAllForActionAfterMovingAndMarkDone();

            if(returnedValueWasTrue) {

                actionAtEndOfSceneWasExecuted = true;

            }
       }

       return actionAtEndOfSceneWasExecuted;
    }

    public void startCutscene(string currentActionJsonString) {

		// The animator gets the step and the freshly loaded action data before it is initialised
		// and started.
		cutsceneAnimatorScript.setPresentCutsceneStep(presentStepInCutscene);
		cutsceneAnimatorScript.UpdateActionJson(cutsceneJsonActionData);
		cutsceneAnimatorScript.initCutscene(currentActionJsonString);
		cutsceneAnimatorScript.startCutscene();
    }

    public void startDialogueOnlyCutscene() {

		cutsceneAnimatorScript.setPresentCutsceneStep(presentStepInCutscene);
		cutsceneAnimatorScript.startDialogueOnlyCutscene();
    }

	public void setNewJsonSet(string dialogue, string config, string actor) {

		currentDialogueJson = dialogue;
		currentActionJson = config;
        currentActorsJson = actor;

	}


	public void loadThreeJsons() {

		// Example: base name "Intro" at step 2 gives "Intro2", loaded from Resources path
		// Cutscenes/World/Intro2. Because the step is always appended, an empty base name at step
		// 0 gives "0" and fails the length test below.
		string dialogueJsonString = currentDialogueJson + presentStepInCutscene;
		string actionJsonString = currentActionJson + presentStepInCutscene;
        string actorsJsonString = currentActorsJson + presentStepInCutscene;

		string missingActionJson = string.Empty;
		string missingDialogueJson = string.Empty;
		string missingActorJson = string.Empty;


        //Lade DialogueJson oder zeiche die Fehlermeldung im Log aus
      	if(dialogueJsonString.Length > 3 ) {

			TextAsset cutsceneDialogueFromJson = Resources.Load("Cutscenes/World/" + dialogueJsonString) as TextAsset;	
			cutsceneJsonDialogueData = JsonHelper.FromJson<DialogueJsonPanel>(cutsceneDialogueFromJson.text);

			// Dialogue goes to the panel here, while action data reaches the animator only through
			// UpdateActionJson in the callers.
			panelDialogueScript.setDialogueObject(cutsceneJsonDialogueData);

		}
		else {

			missingDialogueJson = "Dialogue" + presentStepInCutscene;
		}


        //Lade ActionJson oder zeiche die Fehlermeldung im Log aus
        if(actionJsonString.Length > 3) {

            // Logs the base name, without the step suffix.
            Debug.Log("Action JSON String: " + currentActionJson);

			TextAsset cutsceneActionFromJson = Resources.Load("Cutscenes/World/" + actionJsonString) as TextAsset;	
			cutsceneJsonActionData = JsonHelper.FromJson<CutsceneActionJson>(cutsceneActionFromJson.text);

		}
		else {

			missingActionJson = "Action" + presentStepInCutscene;
		}
        
        if(actorsJsonString.Length > 3) {

			TextAsset cutsceneActorsFromJson = Resources.Load("Cutscenes/World/" + actorsJsonString) as TextAsset;	
			cutsceneJsonActorsData = JsonHelper.FromJson<CutsceneActorsJson>(cutsceneActorsFromJson.text);


		}
		else {

			missingActorJson = "Actors" + presentStepInCutscene;
		}

		Debug.Log("Loading Cutscene, Step: " + presentStepInCutscene + ", JSONs missing: " + missingDialogueJson + " " + missingActionJson + " " + missingActorJson);

	}

    public void startNextStepInCutscene() {

        // Incremented before loading, so the files for the next step are read, e.g. step 0 becomes
        // 1 and "Intro1" is loaded.
        presentStepInCutscene++;

		loadThreeJsons();
		// The new action data must reach the animator before its next-step init and start.
		cutsceneAnimatorScript.UpdateActionJson(cutsceneJsonActionData);
		cutsceneAnimatorScript.nextStepInitCutscene();
		cutsceneAnimatorScript.nextStepStartCutscene();


    }

    public int getCurrentCutsceneStepForTrigger() {
        // Returns the animator's step minus one. An animator step of 1 gives 0, which
        // CutsceneTrigger maps to its first end-of-move flag.
        int liverpfist = cutsceneAnimatorScript.getPresentCutsceneStep();
        liverpfist--;
        return liverpfist;
    }

	public string getcurrentDialogueJson() {

		return currentDialogueJson;
	}

	public void configCutsceneBattle(int[] enemyIds) {

		cutsceneAnimatorScript.setBattleConfig(enemyIds);
	}

	public void ResetCutsceneStep() {

		// CutsceneTrigger calls this before loadThreeJsons, so the first load uses suffix 0.
		presentStepInCutscene = 0;
	}

	public void startTransfer() {


	}

	public void startTransferAfterPartyChosen() {

		
	}


}
