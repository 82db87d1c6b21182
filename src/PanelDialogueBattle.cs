/*
 * Shows a battle dialogue as a series of panels taken from an array of DialogueJsonPanel entries,
 * loaded from a Resources JSON file or passed in directly. panelCount selects the current entry.
 * startOrUpdateDialogue fills the picture, name and text from that entry and binds each of the
 * three buttons. Each button gets either the close or the continue delegate from the two action
 * scripts on the same "PanelDialogue" object. The panel is shown and hidden by scaling its
 * RectTransform between 1 and 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class PanelDialogueBattle : MonoBehaviour
{
    PanelDialogueActionCloseBattle PanelDialogueActionCloseBattleScript;
    PanelDialogueActionContinueBattle PanelDialogueActionContinueBattleScript;

    RectTransform PartyPanelRect;

    public Image speakerPicture;
    public Text speakerName;
    public Text dialogueText;
    public Text accept, decline, okay;
    public Button acceptButton, declineButton, okayButton;

    /// <summary>
    /// Index into dialogueFromJson. The continue action adds one and the close action resets it to
    /// 0. A JSON entry should offer "nextPanel" only when another entry follows it, since the index
    /// is used directly.
    /// </summary>
    public int panelCount;
    public int panelResponse;

    public DialogueJsonPanel[] dialogueFromJson; //external JSON file

    // Start is called before the first frame update
    void Start()
    {
        
        // Only the component references are stored here. Their customAction delegates are read
        // later in chooseButtonAction, so the order in which the Start methods run does not matter
        // at this point.
        PanelDialogueActionCloseBattleScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionCloseBattle>();
        PanelDialogueActionContinueBattleScript = GameObject.Find("PanelDialogue").GetComponent<PanelDialogueActionContinueBattle>();

        PartyPanelRect = GameObject.Find("PanelDialogue").GetComponent<RectTransform>();
        // The panel is scaled to zero rather than deactivated, so the GameObject.Find calls below
        // can still locate its child objects.
        SwitchPanelOff();

        speakerPicture = GameObject.Find("SpeakerImage").GetComponent<Image>();
        speakerName = GameObject.Find("SpeakerName").GetComponent<Text>();
        dialogueText = GameObject.Find("PresentDialogue").GetComponent<Text>();

        acceptButton = GameObject.Find("AcceptButton").GetComponent<Button>();
        declineButton = GameObject.Find("DeclineButton").GetComponent<Button>();
        okayButton = GameObject.Find("OkayButton").GetComponent<Button>();

        accept = GameObject.Find("AcceptText").GetComponent<Text>();
        decline = GameObject.Find("DeclineText").GetComponent<Text>();
        okay = GameObject.Find("OkayText").GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void LoadDialogueJson(string gameDataFileName)
    {
        // Loads from a "Dialogue" folder under Resources. If no asset has that name, the cast
        // yields null and reading .text throws.
        TextAsset theDialogue = Resources.Load("Dialogue/" + gameDataFileName) as TextAsset;
        dialogueFromJson = JsonHelper.FromJson<DialogueJsonPanel>(theDialogue.text);

        Debug.Log("JSON file: " + theDialogue.text);
        Debug.Log("Length of Array: " + dialogueFromJson.Length);
        // This log reads element 0, so the file must contain at least one panel.
        Debug.Log("First Speaker: " + dialogueFromJson[0].nameSpeaker);
    }
    /// <summary>
    /// Alternative to loading from file: the given array is used as is. It also needs at least one
    /// entry because of the log line.
    /// </summary>
    public void setDialogueObject(DialogueJsonPanel[] dialogueStuff)
    {
        dialogueFromJson = dialogueStuff;
        Debug.Log("Length of Array: " + dialogueFromJson.Length);
        Debug.Log("First Speaker: " + dialogueFromJson[0].nameSpeaker);

    }

    public void startOrUpdateDialogue()
    {
        // All three buttons are first made visible and clickable again, because a previous panel
        // may have hidden some. The "nothing" checks below then hide only those this panel does
        // not use.
        acceptButton.transform.GetComponent<CanvasRenderer>().SetAlpha(1.0f);
        acceptButton.GetComponent<Button>().interactable = true;
        declineButton.transform.GetComponent<CanvasRenderer>().SetAlpha(1.0f);
        declineButton.GetComponent<Button>().interactable = true;
        okayButton.transform.GetComponent<CanvasRenderer>().SetAlpha(1.0f);
        okayButton.GetComponent<Button>().interactable = true;

        SwitchPanelOn();

        // picSpeaker is appended to the path, e.g. a value of 3 gives "Dialogue/pic3".
        string picFilename = "Dialogue/pic" + dialogueFromJson[panelCount].picSpeaker;

        Sprite speakerImage = Resources.Load<Sprite>(""+picFilename);



        // A missing sprite is only logged; overrideSprite then becomes null and the Image shows
        // its own base sprite.
        if (speakerImage == null)
        {
            Debug.Log("Dialogue: NO FUCKING SPEAKER PIC!");
        }

        speakerPicture.overrideSprite = speakerImage;
        speakerName.text = dialogueFromJson[panelCount].nameSpeaker;
        dialogueText.text = dialogueFromJson[panelCount].textSpeaker;

        // Each button label and handler comes from the entry's text and function fields, mapped
        // through chooseButtonAction.
        OnAccept(dialogueFromJson[panelCount].textButtonOne, chooseButtonAction(dialogueFromJson[panelCount].functionButtonOne));
        OnDecline(dialogueFromJson[panelCount].textButtonTwo, chooseButtonAction(dialogueFromJson[panelCount].functionButtonTwo));
        OnOkay(dialogueFromJson[panelCount].textButtonThree, chooseButtonAction(dialogueFromJson[panelCount].functionButtonThree));

        // A "nothing" button still has the close delegate bound, but with alpha 0 and interactable
        // false it cannot be seen or clicked, and its label is cleared.
        if (dialogueFromJson[panelCount].functionButtonOne == "nothing")
        {
            acceptButton.transform.GetComponent<CanvasRenderer>().SetAlpha(0.0f);
            acceptButton.GetComponent<Button>().interactable = false;
            accept.text = string.Empty;

        }

        if (dialogueFromJson[panelCount].functionButtonTwo == "nothing")
        {
            declineButton.transform.GetComponent<CanvasRenderer>().SetAlpha(0.0f);
            declineButton.GetComponent<Button>().interactable = false;
            decline.text = string.Empty;

        }

        if (dialogueFromJson[panelCount].functionButtonThree == "nothing")
        {
            okayButton.transform.GetComponent<CanvasRenderer>().SetAlpha(0.0f);
            okayButton.GetComponent<Button>().interactable = false;
            okay.text = string.Empty;

        }
        
    }

    public void resetPanelCount()
    {
        panelCount = 0;
        panelResponse = 0;
    }


    //Output l texts to buttons
    public void OnAccept(string newText, UnityEngine.Events.UnityAction action)
    {

        // Removing the listeners first keeps handlers from earlier panels from stacking on the
        // same button. This clears only listeners added in code.
        accept.text = newText;

        acceptButton.onClick.RemoveAllListeners();
        acceptButton.onClick.AddListener(action);

    }

    public void OnDecline(string newText, UnityEngine.Events.UnityAction action)
    {
        decline.text = newText;

        declineButton.onClick.RemoveAllListeners();
        declineButton.onClick.AddListener(action);
    }

    public void OnOkay(string newText, UnityEngine.Events.UnityAction action)
    {
        okay.text = newText;

        okayButton.onClick.RemoveAllListeners();
        okayButton.onClick.AddListener(action);
    }

    /// <summary>
    /// Only "nextPanel" advances. "nothing", "exitDialogue" and any unrecognised string all map to
    /// the close delegate.
    /// </summary>
    public UnityEngine.Events.UnityAction chooseButtonAction(string buttonAction)
    {
        switch (buttonAction)
            {
                case "nothing":
                    return PanelDialogueActionCloseBattleScript.customAction;
                case "exitDialogue":
                    return PanelDialogueActionCloseBattleScript.customAction;
                case "nextPanel":
                    return PanelDialogueActionContinueBattleScript.customAction;
                default:
                    return PanelDialogueActionCloseBattleScript.customAction;
            }
    }


    public void SwitchPanelOn()
    {
        //party panel becomes bigger
        PartyPanelRect.localScale = new Vector3(1, 1);
    }

    public void SwitchPanelOff()
    {
        PartyPanelRect.localScale = new Vector3(0, 0);
    }

    /// <summary>
    /// Starts at the current panelCount, which is 0 after a close or on first use.
    /// startOrUpdateDialogue already calls SwitchPanelOn, so the later call repeats it.
    /// </summary>
    public void StartDialogueFromJson(string json)
    {
        LoadDialogueJson(json);
        startOrUpdateDialogue();
        SwitchPanelOn();
    }



}
