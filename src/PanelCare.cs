using UnityEngine;
using UnityEngine.UI; // required for Slider UI
using UnityEngine.SceneManagement; // holds all the methods for loading scenes


public class PanelCare : MonoBehaviour
{
    // Use to secure references to other panels
    private Game GameLoop;
    private RectTransform PanelCareRect;
    private PanelCareActionClose PanelCareActionCloseScript;
    private PanelCareActionStartFight PanelCareActionStartFightScript;

    public Image speakerPicture;                // Images of Mouths and Eyes to either side
    public Text careContextText;                // Displaying the Context
    public Text careText;                       // Text of the on Talk Button
    public Button careButton;                   // Button leading on with Carepanel

    public DialogueJsonPanel[] dialogueFromJson; // Stores the object from fromJson
    public JsonCarePanel[] careFromJson;        // Json Character

    public RectTransform compassionBarRect;
    private Vector3 barSize;
    private Vector3 barSizeUp;
    private Vector3 defaultBarSize;
    private Vector3 fullBarSize;

    //Config
    public float lossOverTime;
    public float gainButtonPress;

    //Global Variables
    public bool careGameActive;

    // Use this for initialization
    void Start ()
    {
        GameLoop = GameObject.Find("WorldGameloop").GetComponent<Game>();
        PanelCareActionCloseScript = GameObject.Find("PanelCare").GetComponent<PanelCareActionClose>();
        PanelCareActionStartFightScript = GameObject.Find("PanelCare").GetComponent<PanelCareActionStartFight>();
        PanelCareRect = GameObject.Find("PanelCare").GetComponent<RectTransform>();
        SwitchPanelOff();

        speakerPicture = GameObject.Find("TrumpImage").GetComponent<Image>();
        careContextText = GameObject.Find("InstructionText").GetComponent<Text>();
        careText = GameObject.Find("CareText").GetComponent<Text>();
        careButton = GameObject.Find("CareButton").GetComponent<Button>();

        compassionBarRect = GameObject.Find("Bar").GetComponent<RectTransform>();
        defaultBarSize.x = 0.5f;
        fullBarSize.x = 1.0f;
    }

    // Update is called once per frame
    void Update ()
    {
        if(careGameActive)
        {
            barSize = compassionBarRect.localScale;              // obtain bar scale
            float lossValue = Time.deltaTime * lossOverTime;    // calculate how much time passed do to frames
            barSize.x -= lossValue;                             // calculate the new bar Scale
            compassionBarRect.localScale = barSize;              // assigne new bar Scale to local scale

            // Kill Panel if Bar gets to small
            if(compassionBarRect.localScale.x <= 0.01) {
                FinishNoCompassion();
            }

            if(compassionBarRect.localScale.x >= 1.0f){
                fullBarSize.y = compassionBarRect.localScale.y;
                fullBarSize.z = compassionBarRect.localScale.z;
                compassionBarRect.localScale = fullBarSize;
                FinishHasCompassion();
            }
        }
    }

    public void LoadCareJson(string gameDataFileName)
    {
        TextAsset targetFile = Resources.Load<TextAsset>("CareGame/" + gameDataFileName);
        careFromJson = JsonHelper.FromJson<JsonCarePanel>(targetFile.text);
        Debug.Log("Length of Array: " + careFromJson.Length);
    }

    public void setDialogueObject(JsonCarePanel[] stuff)
    {
        careFromJson = stuff;
        Debug.Log("Length of Array: " + careFromJson.Length);
    }

    // Fill panel
    public void startCareGame(string jsonName)
    {
        careButton.onClick.RemoveAllListeners();
        GameLoop.disableMainGui();
        LoadCareJson( jsonName);
        InitPanel();

        //Set Bar to center position
        defaultBarSize.x = 0.5f;
        defaultBarSize.y = compassionBarRect.localScale.y;
        defaultBarSize.z = compassionBarRect.localScale.z;
        barSize = defaultBarSize;
        compassionBarRect.localScale = barSize;

        // Switch Care Game On
        SwitchPanelOn();
        careGameActive = true;
    }

    // edit the button to generate a new Action
    public void OnCare(string newText, UnityEngine.Events.UnityAction action)
    {
        careText.text = newText;
        careButton.onClick.RemoveAllListeners();
        careButton.onClick.AddListener(action);
    }

    /// <summary>
    /// Simple function that returns function to edit buttons when needed
    /// </summary>
    /// <param name="buttonAction"></param>
    /// <returns></returns>
    public UnityEngine.Events.UnityAction chooseButtonAction(string buttonAction)
    {
        switch(buttonAction)
        {
            case "nothing":
                return PanelCareActionCloseScript.customAction;
            case "exitCare":
                return PanelCareActionCloseScript.customAction;
            case "startBattle":
                return PanelCareActionStartFightScript.customAction;
            default:
                return PanelCareActionCloseScript.customAction;
        }
    }

    public void SwitchPanelOn()
    {
        PanelCareRect.localScale = new Vector3(1, 1);
    }

    public void SwitchPanelOff()
    {
        PanelCareRect.localScale = new Vector3(0, 0);
    }

    public void InitPanel()
    {
        careContextText.text = careFromJson[0].careText;
        careText.text = careFromJson[0].textCareButton;
    }

    public void pressXtoCare()
    {
        barSizeUp = compassionBarRect.localScale;
        barSizeUp.x += gainButtonPress;
        compassionBarRect.localScale = barSizeUp;
    }

    private void FinishHasCompassion()
    {
        careContextText.text = careFromJson[0].careTextWon;
        OnCare(careFromJson[0].textButtonWon, chooseButtonAction(careFromJson[0].functionButtonWon));
        careGameActive = false;
        GameLoop.enableMainGui();
    }

    private void FinishNoCompassion(){
        careContextText.text = careFromJson[0].careTextLost;
        OnCare(careFromJson[0].textButtonLost, chooseButtonAction(careFromJson[0].functionButtonLost));
        careGameActive = false;
        GameLoop.enableMainGui();
    }

}
