/*
 * Drives a dialogue panel from an array of DialogueJsonPanel entries. A caller fills the array
 * through LoadDialogueJson or setDialogueObject, sets panelCount, and calls startOrUpdateDialogue.
 * That call shows the entry at panelCount, loads its speaker picture and optional audio, and wires
 * each of the three buttons to a delegate picked by chooseButtonAction. The sibling
 * PanelDialogueAction components on the "PanelDialogue" object supply those delegates: continue
 * and goto actions change panelCount and redraw, while close-style actions reset the counters and
 * hide the panel. Other scripts pass in a quest name, a care-game JSON name and a battle config
 * through setters, and the actions read them at click time.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDialogue : MonoBehaviour {
    // Getting the script to handle gui dialogueboxes with button press responses
    public int panelCount;
    /// <summary>
    /// Target entry index for numeric button functions. Each goto button sets it to its own target
    /// when clicked.
    /// </summary>
    public int panelResponse;
    /// <summary>
    /// These are sibling action components on the "PanelDialogue" object. chooseButtonAction hands
    /// out their customAction delegates as button listeners.
    /// </summary>
    private PanelDialogueActionClose PanelDialogueActionCloseScript;
    private PanelDialogueActionContinue PanelDialogueActionContinueScript;
    private PanelDialogueActionGotoPanel PanelDialogueActionGotoPanelScript;
    private PanelDialogueActionStartFight PanelDialogueActionStartFightScript;
    private PanelDialogueActionOpenShop PanelDialogueActionOpenShopScript;
    private PanelDialogueActionCutsceneNextStep PanelDialogueActionCutsceneNextStepScript;
    private PanelDialogueActionCareGame PanelDialogueActionCareGameScript;
    private PanelDialogueActionFightMerkel panelDialogueActionFightMerkelScript;
    private PanelDialogueActionFightObama panelDialogueActionFightObamaScript;
    private PanelDialogueActionCloseAndFinish panelDialogueActionCloseAndFinishScript;
    private PanelDialogueActionEnding panelDialogueActionEndingScript;
    private PanelDialogueActionJoinPence PanelDialogueActionJoinPenceScript;
    private PanelDialogueActionJoinMerkel PanelDialogueActionJoinMerkelScript;

    /// <summary>
    /// This is the RectTransform of the "PanelDialogue" object. SwitchPanelOn and SwitchPanelOff
    /// show and hide the panel by setting its scale to one or zero.
    /// </summary>
    private RectTransform PartyPanelRect;

    public Game GameLoop;

    // GUI Elements in the Dialogue Panel
    public Image speakerPicture;
    public Text speakerName;
    public Text dialogueText;
    public Text accept, decline, okay;
    public Button acceptButton;
    public Button declineButton;
    public Button okayButton;

    /// <summary>
    /// Holds the entries of the current dialogue. LoadDialogueJson or setDialogueObject replace the
    /// whole array, and startOrUpdateDialogue reads the entry at panelCount.
    /// </summary>
    public DialogueJsonPanel[] dialogueFromJson;

    private AudioSource audioSource;
    private AudioClip soundClip;

    /// <summary>
    /// PanelDialogueActionCareGame reads this name when its button fires; setCareJson sets it.
    /// </summary>
    public string careGameJson;
    /// <summary>
    /// PanelDialogueActionCloseAndFinish compares this against GameDataCampaign.questName to decide
    /// which quests to mark done.
    /// </summary>
    public string questName;
    public int[] battleConfig = new int[6];

    /// <summary>
    /// Used to block random encounters each time a dialogue entry is drawn.
    /// </summary>
    private RandomEncounter randomEncounterScript;

   

    /// <summary>
    /// Every collaborator is looked up by scene object name. GameObject.Find only returns active
    /// objects, so the panel, "WorldGameloop" and the named button and text objects must exist and
    /// be active when this runs.
    /// </summary>
    void Start() {
        // Assign Script References
        PanelDialogueActionCloseScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionClose>();
        PanelDialogueActionContinueScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionContinue>();
        PanelDialogueActionGotoPanelScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionGotoPanel>();
        PanelDialogueActionStartFightScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionStartFight>();
        PanelDialogueActionOpenShopScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionOpenShop>();
        PanelDialogueActionCutsceneNextStepScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionCutsceneNextStep>();
        PanelDialogueActionCareGameScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionCareGame>();

        PanelDialogueActionJoinPenceScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionJoinPence>();
        PanelDialogueActionJoinMerkelScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionJoinMerkel>();
        panelDialogueActionFightMerkelScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionFightMerkel>();
        panelDialogueActionFightObamaScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionFightObama>();
        panelDialogueActionCloseAndFinishScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionCloseAndFinish>();
        panelDialogueActionEndingScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionEnding>();
       

        PartyPanelRect = GameObject.Find("PanelDialogue").GetComponent<RectTransform>();

        // This hides the panel as soon as PartyPanelRect is set, which SwitchPanelOff needs. The
        // child elements can still be found afterwards because a zero scale leaves them active.
        SwitchPanelOff();


        GameLoop = GameObject.Find("WorldGameloop").GetComponent<Game>();

        // Assign GUI dialogue elements to variables
        speakerPicture = GameObject.Find("SpeakerImage").GetComponent<Image>();
        speakerName = GameObject.Find("SpeakerName").GetComponent<Text>();
        dialogueText = GameObject.Find("PresentDialogue").GetComponent<Text>();
        acceptButton = GameObject.Find("AcceptButton").GetComponent<Button>();
        declineButton = GameObject.Find("DeclineButton").GetComponent<Button>();
        okayButton = GameObject.Find("OkayButton").GetComponent<Button>();
        accept = GameObject.Find("AcceptText").GetComponent<Text>();
        decline = GameObject.Find("DeclineText").GetComponent<Text>();
        okay = GameObject.Find("OkayText").GetComponent<Text>();

        audioSource = GameObject.Find("PanelDialogue").GetComponent<AudioSource>();

        randomEncounterScript = GameObject.Find("WorldGameloop").GetComponent<RandomEncounter>();

    }
    void Update() {

    }

    /// <summary>
    /// Loads Resources/Dialogue/&lt;name&gt; as a TextAsset and parses it with JsonHelper. If the
    /// asset is missing, gameText is null and the .text access throws. If the array is empty, the
    /// log of entry 0 throws. panelCount is not reset here, so callers set it or call
    /// resetPanelCount before drawing.
    /// </summary>
    public void LoadDialogueJson(string gameDataFileName) {
        
        TextAsset gameText = Resources.Load("Dialogue/" + gameDataFileName) as TextAsset;
        dialogueFromJson = JsonHelper.FromJson<DialogueJsonPanel>(gameText.text);

        Debug.Log("JSON file: "+gameText.text);
        Debug.Log("Length of Array: "+dialogueFromJson.Length);
        Debug.Log("First Speaker: "+dialogueFromJson[0].nameSpeaker);

    }
    /// <summary>
    /// Keeps the caller's array reference instead of a copy. Like LoadDialogueJson, it logs entry
    /// 0, so an empty array throws here.
    /// </summary>
    public void setDialogueObject(DialogueJsonPanel[] dialogueStuff) {
        dialogueFromJson = dialogueStuff;
        Debug.Log("Length of Array: " + dialogueFromJson.Length);
        Debug.Log("First Speaker: " + dialogueFromJson[0].nameSpeaker);
    }

    /// <summary>
    /// Redraws the whole panel for the entry at panelCount. It blocks encounters, hides the main
    /// GUI, makes all three buttons visible and clickable, and shows the panel. It then fills the
    /// picture, name, text and listeners, hides the buttons marked "nothing", and plays audio.
    /// Continue and goto actions call it again after changing panelCount.
    /// </summary>
    public void startOrUpdateDialogue() {

        // disable possible random encounter before any dialogue
        randomEncounterScript.DisablePossibleEncounter();

        GameLoop.disableMainGui();

        // The buttons are restored first because the checks below can only hide them. Without this
        // step, a button hidden for an earlier entry would stay hidden for every later entry.
        acceptButton.transform.GetComponent<CanvasRenderer>().SetAlpha(1f);
        acceptButton.GetComponent<Button>().interactable = true;

        declineButton.transform.GetComponent<CanvasRenderer>().SetAlpha(1f);
        declineButton.GetComponent<Button>().interactable = true;

        okayButton.transform.GetComponent<CanvasRenderer>().SetAlpha(1f);
        okayButton.GetComponent<Button>().interactable = true;

        SwitchPanelOn();

        // panelCount must be below dialogueFromJson.Length because it is used as an index
        // directly. The picture path is "Dialogue/pic" plus picSpeaker; for example, picSpeaker
        // "Guard" loads Resources/Dialogue/picGuard.
        string pathSpeakerPicture = "Dialogue/pic" + dialogueFromJson[panelCount].picSpeaker;
        Sprite newSpeakerPicture = Resources.Load<Sprite>(pathSpeakerPicture);

        if (newSpeakerPicture == null) {
            Debug.Log("Dialogue: NO FUCKING SPEAKER PIC!");
        }
        else {
            Debug.Log("Dialogue: Loaded Pic: " + pathSpeakerPicture);
        }

        // A failed load still assigns null here. A null overrideSprite makes the Image fall back
        // to its own sprite.
        speakerPicture.overrideSprite = newSpeakerPicture;

        speakerName.text = dialogueFromJson[panelCount].nameSpeaker;

        dialogueText.text = dialogueFromJson[panelCount].textSpeaker;

        // The three chooseButtonAction calls run in button order; each numeric one keeps its own
        // target.
        OnAccept(dialogueFromJson[panelCount].textButtonOne, chooseButtonAction(dialogueFromJson[panelCount].functionButtonOne));
        OnDecline(dialogueFromJson[panelCount].textButtonTwo, chooseButtonAction(dialogueFromJson[panelCount].functionButtonTwo));
        OnOkay(dialogueFromJson[panelCount].textButtonThree, chooseButtonAction(dialogueFromJson[panelCount].functionButtonThree));

        // A "nothing" button still gets the close listener from chooseButtonAction. This block
        // hides it, makes it non-interactable and clears the label that OnAccept just set.
        if (dialogueFromJson[panelCount].functionButtonOne == "nothing") {
            acceptButton.transform.GetComponent<CanvasRenderer>().SetAlpha(0f);
            acceptButton.GetComponent<Button>().interactable = false;
            accept.text = string.Empty;
        }
        if (dialogueFromJson[panelCount].functionButtonTwo == "nothing") {
            declineButton.transform.GetComponent<CanvasRenderer>().SetAlpha(0f);
            declineButton.GetComponent<Button>().interactable = false;
            decline.text = string.Empty;
        }
        if (dialogueFromJson[panelCount].functionButtonThree == "nothing") {
            okayButton.transform.GetComponent<CanvasRenderer>().SetAlpha(0f);
            okayButton.GetComponent<Button>().interactable = false;
            okay.text = string.Empty;
        }
        //SPECIFIED FOR SOUND
        if (dialogueFromJson[panelCount].audio != "nothing") {
        string pathDialogueAudio = "Audio/"+dialogueFromJson[panelCount].audio;
        soundClip = Resources.Load<AudioClip>(pathDialogueAudio);
        audioSource.clip = soundClip;
        audioSource.Play();
        Debug.Log("Dialogue Audio plays: " + dialogueFromJson[panelCount].audio);
    }


    }
    /// <summary>
    /// Returns to entry 0 and clears the goto target. Close-style actions call this so the next
    /// dialogue starts at its first entry.
    /// </summary>
    public void resetPanelCount() {
        panelCount = 0;
        panelResponse = 0;
    }

    /// <summary>
    /// RemoveAllListeners clears the earlier runtime listeners first, so the button holds only the
    /// current entry's action. Without it, listeners from earlier entries would pile up and all
    /// fire on one click.
    /// </summary>
    public void OnAccept(string newText, UnityEngine.Events.UnityAction action) {

        accept.text = newText;
        acceptButton.onClick.RemoveAllListeners();
        acceptButton.onClick.AddListener(action);
    }
    /// <summary>
    /// Same replace-then-add pattern as OnAccept, applied to the decline button.
    /// </summary>
    public void OnDecline(string newText, UnityEngine.Events.UnityAction action) {
        decline.text = newText;
        declineButton.onClick.RemoveAllListeners();
        declineButton.onClick.AddListener(action);
    }
    public void OnOkay(string newText, UnityEngine.Events.UnityAction action) {

        okay.text = newText;

        okayButton.onClick.RemoveAllListeners();
        okayButton.onClick.AddListener(action);
    }

    // Method to check if there shall be only a certain panel displayed OR an action
    public UnityEngine.Events.UnityAction chooseButtonAction(string buttonAction) {

        // integer converter
        int result;

        // check if only string was sent without value for integer
        // OR: if value for integer was sent
        if (int.TryParse(buttonAction, out result)) {
            // The target is also stored immediately, so after a redraw panelResponse holds the
            // last numeric button's target. For example, buttons "4" and "7" leave panelResponse
            // at 7 after drawing. Clicking button one still runs its closure, which sets
            // panelResponse to the captured 4 before the goto.
            panelResponse = int.Parse(buttonAction);
            Debug.Log("Answer will send dialogue to panel: " + panelResponse);
            return () => { panelResponse = result; PanelDialogueActionGotoPanelScript.customAction(); };
        }

        // Each name maps to the customAction delegate of a sibling component, taken as it is at
        // this moment. The action scripts' Start must already have run, or the returned value is
        // null. Unknown names, like "nothing", fall back to closing.
        switch (buttonAction) {
            case "nothing":
                return PanelDialogueActionCloseScript.customAction;
            case "exitDialogue":
                return PanelDialogueActionCloseScript.customAction;
            case "nextPanel":
                return PanelDialogueActionContinueScript.customAction;
            case "openShop":
                return PanelDialogueActionOpenShopScript.customAction;
            case "startFight":
                return PanelDialogueActionStartFightScript.customAction;
            case "nextCutsceneStep":
                return PanelDialogueActionCutsceneNextStepScript.customAction;
            case "startCareGame":
                return PanelDialogueActionCareGameScript.customAction;
            case "exitDialogueAndFinishQuest":
                return panelDialogueActionCloseAndFinishScript.customAction;
            case "joinPartyPence":
                return PanelDialogueActionJoinPenceScript.customAction;
            case "joinPartyMerkel":
                // These quest and party flags are set when the button is clicked, so only the
                // option the player picks marks them.
                return () => { GameDataCampaign.questIsDone[10] = true; PanelDialogueActionJoinMerkelScript.customAction(); };
            case "fightMerkel":
                return panelDialogueActionFightMerkelScript.customAction;
            case "fightObama":
                return () => { GameDataCampaign.questIsDone[8] = true; panelDialogueActionFightObamaScript.customAction(); };
            case "finishTalkRoyals":
                // Both cases set their campaign flag and then close the dialogue exactly as
                // exitDialogue does.
                return () => { GameDataCampaign.questIsDone[3] = true; PanelDialogueActionCloseScript.customAction(); };
            case "joinFairyQueen":
                return () => { GameDataCampaign.questIsDone[7] = true; PanelDialogueActionCloseScript.customAction(); };
            case "trumpGetBlade":
                // Sets entry 0 of GameDataParty.playerCastMagic_0 before closing the dialogue.
                return () => { GameDataParty.playerCastMagic_0[0] = true; PanelDialogueActionCloseScript.customAction(); };
            case "endingOne":

                // endingOne sets its flag (9) inside PanelDialogueActionEnding rather than in a
                // closure here.
                return panelDialogueActionEndingScript.customAction;
            default:
                return PanelDialogueActionCloseScript.customAction;
        }

    }

    // GUI Panel methods
    public void SwitchPanelOn() {
        // Full scale makes the panel visible. Its children stay active at either scale, so
        // references found in Start remain valid while the panel is hidden.
        PartyPanelRect.localScale = new Vector3(1f, 1f);
    }
    public void SwitchPanelOff() {
        PartyPanelRect.localScale = new Vector3(0f, 0f);
    }

    /// <summary>
    /// Reuses the panel as a found-item notice with the backpack picture, no speaker name, and only
    /// the okay button, labelled "Continue" and wired to close. For example, item "Potion" with
    /// number 3 shows "You found: 3x Potion". Unlike startOrUpdateDialogue, this does not block
    /// encounters or hide the main GUI.
    /// </summary>
    public void displayChestContent(string item, int number) {

        Sprite chestSprite = Resources.Load<Sprite>("Dialogue/picBackpack");
        speakerPicture.overrideSprite = chestSprite;

        speakerName.text = string.Empty;

        // make buttons visible, no mather with which buttons they are assigned
        acceptButton.transform.GetComponent<CanvasRenderer>().SetAlpha(1f);
        acceptButton.GetComponent<Button>().interactable = true;

        declineButton.transform.GetComponent<CanvasRenderer>().SetAlpha(1f);
        declineButton.GetComponent<Button>().interactable = true;

        okayButton.transform.GetComponent<CanvasRenderer>().SetAlpha(1f);
        okayButton.GetComponent<Button>().interactable = true;

        SwitchPanelOn();

       

        // Only the okay button gets a new listener. Accept and decline keep their earlier
        // listeners, but the lines below hide them and make them non-interactable.
        OnOkay("Continue", PanelDialogueActionCloseScript.customAction);

        // disable unwanted buttons

        acceptButton.transform.GetComponent<CanvasRenderer>().SetAlpha(0f);
        acceptButton.GetComponent<Button>().interactable = false;
        accept.text = string.Empty;
        declineButton.transform.GetComponent<CanvasRenderer>().SetAlpha(0f);
        declineButton.GetComponent<Button>().interactable = false;
        decline.text = string.Empty;
        
        
        dialogueText.text = "You found: " + number + "x "+ item;

        // Resets the counters so a dialogue opened after this notice starts from entry 0.
        resetPanelCount();

    }

    // Methods for Inputing Info from other scripts

    public void setQuestRelated(string relatedQuestName) {
        // The value must be set before the finish-quest button is clicked, because the action
        // reads it at click time.
        questName = relatedQuestName;
    }

    /// <summary>
    /// PanelDialogueActionCareGame reads this at click time, so call it before that button can
    /// fire.
    /// </summary>
    public void setCareJson(string careJsonName) {
        careGameJson = careJsonName;
    }

    /// <summary>
    /// The caller's array replaces the field by reference, so the initial six-element array is
    /// discarded and both sides share one array.
    /// </summary>
    public void setBattleConfig (int[] enemyIds) {
        battleConfig = enemyIds;
    }


    /// <summary>
    /// Shows a fixed test message with all three buttons wired to close. It does not restore button
    /// visibility, so buttons hidden by an earlier entry stay hidden.
    /// </summary>
    public void debugTest() {

        SwitchPanelOn();

        dialogueText.text = "No me gusta!!!!!!!!!!!!!!!!!!!!";

        OnAccept("Jo", PanelDialogueActionCloseScript.customAction);
        OnDecline("No", PanelDialogueActionCloseScript.customAction);
        OnOkay("Whatever", PanelDialogueActionCloseScript.customAction);

    }



}
