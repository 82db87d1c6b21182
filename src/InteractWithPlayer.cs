/*
 * Lets a world object react when the player stands in its trigger and presses interact. The
 * trigger callbacks set a flag. Update polls the game loop's shared interact-button state and
 * calls interactWithPlayer, with a 0.3 s cooldown between calls. interactWithPlayer picks a
 * dialogue, chest, battle, care, shop or debug action from generalInteractionType. Start spawns a
 * hint label under a shared canvas, and each frame moves it to sit above the object. Chest state
 * is shared through GameDataTriggerChests at index saveDataId. That flag also decides whether the
 * object removes itself.
 */
using UnityEngine;
using UnityEngine.UI; // required for Slider UI
using UnityEngine.SceneManagement; // holds all the methods for loading scenes

public class InteractWithPlayer : MonoBehaviour
{
    /// <summary>
    /// Compared exactly and case-sensitively with the strings in interactWithPlayer. Any other
    /// value only logs that no action was chosen.
    /// </summary>
    public string generalInteractionType = "";
    // Defines what the expected interaction should be
    public string furtherDetail = "";
    // Stores Information that depends on the action, example 619chest.json
    public string itemInChest = "";
    /// <summary>
    /// Count shown and added to the backpack when an unopened chest is used.
    /// </summary>
    public int numberOfSomething = 0;
    /// <summary>
    /// Resource name passed to the dialogue panel, or to the shop panel for shop.
    /// </summary>
    public string nameJson = "";
    public string dealVisionHint = "";
    public bool startsFightOnContact = false;
    private GameObject DealVision;
    private Text DealVisionText;
    /// <summary>
    /// World-space height added to the object's y for the hint label. An object at y 2.0 puts the
    /// label at 3.0.
    /// </summary>
    private float dealVisionOffset = 1.0f;
    private Transform CurrentPosition;

    // Quests
    public string questName = "";

    // Stores the Collision Data for later.
    private Collision PersonalCollision;

    // Shorten code for the Interaction Button
    private Button InteractButton;

    // Shorten for game loop
    private Game GameLoop;
    private BattlesceneLoader battlesceneLoaderscript;
    private PanelLoadingscreen PanelLoadingscreenscript;

    /// <summary>
    /// True only while the collider with the exact name checked below is inside this object's
    /// trigger.
    /// </summary>
    private bool canBeActivated = false;
    private bool cutsceneAlreadyPlayed = false;
    public bool hasAlreadyTriggered= false;

    /// <summary>
    /// Six enemy entries, passed whole to the battle loader or the dialogue panel and logged by
    /// index 0 to 5.
    /// </summary>
    public int[] fightEnemyConfig = new int[6];

    /// <summary>
    /// Index into GameDataTriggerChests.wasAlreadyActivated, which all objects share. Two objects
    /// with the same id share one opened state. LoadGame restores indices 0 to 98.
    /// </summary>
    public int saveDataId = 0;

    /// <summary>
    /// Cooldown after each interaction, so a held button fires at most once per 0.3 s. At 60 fps
    /// that is about 18 frames.
    /// </summary>
    private float resetDelay = 0.3f;
    private float delayTime = 0.0f;

    public bool destroyIfHasActivated = false;

    // Use this for initialization
    void Start()
    {
        // These lookups by object name need those scene objects to exist when Start runs. If one
        // is missing, Find returns null and the GetComponent call throws.
        InteractButton = GameObject.Find("ButtonInteract").GetComponent<Button>();
        GameLoop = GameObject.Find("WorldGameloop").GetComponent<Game>();
        PanelLoadingscreenscript = GameObject.Find("PanelLoadingscreen").GetComponent<PanelLoadingscreen>();
        battlesceneLoaderscript = GameObject.Find("WorldGameloop").GetComponent<BattlesceneLoader>();

        // The prefab is loaded from Resources and parented with worldPositionStays false, so it
        // keeps its prefab-local layout relative to the canvas.
        DealVision = (GameObject)Instantiate(Resources.Load("Worldscene/GuiDealVisionText"));
        DealVisionText = DealVision.GetComponent<Text>();
        DealVisionText.text = dealVisionHint;
        DealVision.transform.SetParent(GameObject.Find("CanvasDealVision").transform, false);
        CurrentPosition = this.GetComponent<Transform>();
        DealVision.transform.position = CurrentPosition.position;

        // Only chests read the saved flag. Other types keep hasAlreadyTriggered as set on the
        // component.
        if(generalInteractionType=="openChest"){
            hasAlreadyTriggered = GameDataTriggerChests.wasAlreadyActivated[saveDataId];
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Runs first each frame. Destroy takes effect after the frame's updates, so the rest of
        // this Update still runs once.
        KillThisObjectIfSet();

        updateDealVisionTextPosition();

        // Counting down and firing are separate branches. The frame in which delayTime reaches
        // zero or below does not fire; firing waits for a later frame.
        if(delayTime > 0){
            delayTime -= Time.deltaTime;
        }else if (delayTime <= 0 && canBeActivated && GameLoop.interactButtonIsPresentlyPressed){
            interactWithPlayer();
            delayTime = resetDelay;
        }
    }

    public void OnTriggerEnter2D(Collider2D collider)
    {
        // Only a collider with exactly this name counts; all other colliders are ignored.
        if(collider.name == "Trump")
        {
            canBeActivated = true;
        }
    }

    public void OnTriggerExit2D(Collider2D collider)
    {
        if(collider.name == "Trump")
        {
            canBeActivated = false;
        }
    }

    public void updateDealVisionTextPosition()
    {
        Vector3 textPosition = CurrentPosition.position;
        textPosition.y += dealVisionOffset;
        DealVision.transform.position = textPosition;
    }

    public void interactWithPlayer()
    {
        if(generalInteractionType=="talk"){
            Debug.Log("InteractWithPlayer: Talk using JSON: "+nameJson);
            GameLoop.PanelDialogueScript.LoadDialogueJson(nameJson);
            GameLoop.PanelDialogueScript.startOrUpdateDialogue();
        }else if(generalInteractionType=="openChest"){
            Debug.Log("InteractWithPlayer: Opening Chest");
            // A later use after opening takes this branch. It shows a fixed item with count 1 and
            // leaves the backpack unchanged.
            if(hasAlreadyTriggered){
                GameLoop.PanelDialogueScript.displayChestContent("Lint", 1);
            }else{
                // The panel shows furtherDetail while the backpack receives itemInChest; these are
                // two separately set fields.
                GameLoop.PanelDialogueScript.displayChestContent(furtherDetail, numberOfSomething);
                GameDataBackpack.addItem(itemInChest, numberOfSomething);
                // KillThisObjectIfSet checks this shared flag, and LoadGame restores it. The local
                // copy sends later presses to the branch above.
                GameDataTriggerChests.wasAlreadyActivated[saveDataId] = true;
                hasAlreadyTriggered = true;
            }
        }else if(generalInteractionType=="fight"){
            Debug.Log("InteractWithPlayer: Starting fight against: "+fightEnemyConfig[0]+", "+fightEnemyConfig[1]+", "+fightEnemyConfig[2]+", "+fightEnemyConfig[3]+", "+fightEnemyConfig[4]+", "+fightEnemyConfig[5]);
            PanelLoadingscreenscript.SwitchPanelOn();
            battlesceneLoaderscript.loadEnemiesDefined(fightEnemyConfig);
            battlesceneLoaderscript.startBattle();
        }else if(generalInteractionType=="care"){
            Debug.Log("InteractWithPlayer: Starting Press X to care");
            GameLoop.PanelCareScript.startCareGame(furtherDetail);
        }else if(generalInteractionType=="shop"){
            Debug.Log("InteractWithPlayer: Starting Shopping");
            GameLoop.PanelShopScript.LoadShop(nameJson);
        }else if(generalInteractionType=="talkAndFight"){
            Debug.Log("InteractWithPlayer: Talk and Fight using JSON: "+nameJson);
            // In the combined branches the setters run before LoadDialogueJson and
            // startOrUpdateDialogue. This way the dialogue panel already holds the quest, care and
            // battle settings when the dialogue starts.
            GameLoop.PanelDialogueScript.setQuestRelated(questName);
            GameLoop.PanelDialogueScript.setBattleConfig(fightEnemyConfig);
            GameLoop.PanelDialogueScript.LoadDialogueJson(nameJson);
            GameLoop.PanelDialogueScript.startOrUpdateDialogue();
        }else if(generalInteractionType=="talkAndFightQuest"){
            Debug.Log("InteractWithPlayer: Quest Talk and Fight using JSON: "+nameJson);
            GameLoop.PanelDialogueScript.setQuestRelated(questName);
            GameLoop.PanelDialogueScript.setBattleConfig(fightEnemyConfig);
            GameLoop.PanelDialogueScript.LoadDialogueJson(nameJson);
            GameLoop.PanelDialogueScript.startOrUpdateDialogue();
        }else if(generalInteractionType=="talkQuest"){
            Debug.Log("InteractWithPlayer: Quest Talk using JSON: "+nameJson);
            GameLoop.PanelDialogueScript.setQuestRelated(questName);
            GameLoop.PanelDialogueScript.LoadDialogueJson(nameJson);
            GameLoop.PanelDialogueScript.startOrUpdateDialogue();
        }else if(generalInteractionType=="talkAndCare"){
            Debug.Log("InteractWithPlayer: Talk and Care using JSON: "+nameJson);
            GameLoop.PanelDialogueScript.setQuestRelated(questName);
            GameLoop.PanelDialogueScript.setCareJson(furtherDetail);
            GameLoop.PanelDialogueScript.setBattleConfig(fightEnemyConfig);
            GameLoop.PanelDialogueScript.LoadDialogueJson(nameJson);
            GameLoop.PanelDialogueScript.startOrUpdateDialogue();
        }else if(generalInteractionType=="talkAndCareQuest"){
            Debug.Log("InteractWithPlayer: Quest Talk and Care using JSON: "+nameJson);
            GameLoop.PanelDialogueScript.setQuestRelated(questName);
            GameLoop.PanelDialogueScript.setCareJson(furtherDetail);
            GameLoop.PanelDialogueScript.setBattleConfig(fightEnemyConfig);
            GameLoop.PanelDialogueScript.LoadDialogueJson(nameJson);
            GameLoop.PanelDialogueScript.startOrUpdateDialogue();
        }else if(generalInteractionType=="debugStartNormalTutorial"){
            Debug.Log("Starting Normal Tutorial");
            GameDataParty.initTutorial();
            Application.LoadLevel("Tutorial01");
        }else if(generalInteractionType=="debugtestconversation"){
            GameLoop.PanelDialogueScript.debugTest();
            Debug.Log("Debug Conversation Basic Test");
        }else if(generalInteractionType=="debugfightsixmexicans") {
            Debug.Log("Fight Test Debug Party against six Mexicans");
            // Stores the player position before the battle scene replaces this one.
            GameLoop.savePlayerPosition();
            GameDataMonsters.createSixMonsters();
            Application.LoadLevel("Battlescene");
        }else if(generalInteractionType=="debugtestJson") {
            Debug.Log("Debug Conversation from JSON, filename: "+nameJson);
            // Only loads the JSON; unlike debugDialogue it does not start the dialogue.
            GameLoop.PanelDialogueScript.LoadDialogueJson(nameJson);
        }else if(generalInteractionType=="debugDialogue") {
            Debug.Log("Debug Dialogue System, filename: "+nameJson);
            GameLoop.PanelDialogueScript.LoadDialogueJson(nameJson);
            GameLoop.PanelDialogueScript.startOrUpdateDialogue();
        }else{
            Debug.Log("No Action was chosen");
        }
    }

    public void KillThisObjectIfSet()
    {
        // Reads the shared flag every frame. Once any object with the same saveDataId sets it,
        // this object and its hint label are removed.
        if( destroyIfHasActivated && GameDataTriggerChests.wasAlreadyActivated[saveDataId] ){
            Destroy(DealVision);
            Destroy(this.gameObject);
        }
    }
}
