/*
 * Destroys a set of scene objects when a collider enters this trigger, or once the required quests
 * are done. Start loads the saved activation flag for saveDataId from GameDataTriggerChests. Each
 * frame Update checks up to three quest conditions. Both the collider path and the quest path end
 * in DestroyObjects.
 */
using UnityEngine;

public class TriggerDestroy : MonoBehaviour
{

    private CutsceneManagerAndHistorian cutsceneManagerAndHistorianSkript;

    /// <summary>
    /// Loaded from the shared save table in Start. While it is true, neither the quest checks nor a
    /// collider entering destroy anything.
    /// </summary>
    public bool hasAlreadyTriggered;
    public int saveDataId;
    /// <summary>
    /// When true, Update clears hasAlreadyTriggered at the start of every frame, so the saved flag
    /// is ignored.
    /// </summary>
    public bool removablesSpawnOnLoad;
    /// <summary>
    /// Targets set in the inspector. The default length is 9, but the inspector may resize the
    /// array, and null slots are skipped.
    /// </summary>
    public GameObject[] killedObjects = new GameObject[9]; 
    
    /// <summary>
    /// Update acts only on the values 1, 2 and 3, requiring that many of the numbered quests below.
    /// </summary>
    public int numberOfTriggers; //wenn keine Bedingung, 0
    /// <summary>
    /// Must equal GameDataCampaign.questName at triggerQuestId1, so the name and the id are checked
    /// against each other.
    /// </summary>
    public string triggerQuestName1;
    public int triggerQuestId1;
    public string triggerQuestName2;
    public int triggerQuestId2;
    public string triggerQuestName3;
    public int triggerQuestId3;

    private void Start()
        
    {
        cutsceneManagerAndHistorianSkript = GameObject.Find("WorldGameloop").GetComponent<CutsceneManagerAndHistorian>();
        // An out-of-range saveDataId throws here.
        hasAlreadyTriggered = GameDataTriggerChests.wasAlreadyActivated[saveDataId];
    }

    
    private void Update()
    {
        if (removablesSpawnOnLoad == true)
        {
            hasAlreadyTriggered = false;
        }
        
        // With 2, for example, quests triggerQuestId1 and triggerQuestId2 must both have matching
        // names and questIsDone true. && short-circuits, so the quest arrays are read only while
        // the trigger is unused.
        if (numberOfTriggers == 1)
        {
            if (hasAlreadyTriggered == false && triggerQuestName1 == GameDataCampaign.questName[triggerQuestId1] && GameDataCampaign.questIsDone[triggerQuestId1] == true)
            {
                DestroyObjects();
            }
        }
        if (numberOfTriggers == 2)
        {
            if (hasAlreadyTriggered == false && triggerQuestName1 == GameDataCampaign.questName[triggerQuestId1] && GameDataCampaign.questIsDone[triggerQuestId1] == true && triggerQuestName2 == GameDataCampaign.questName[triggerQuestId2] && GameDataCampaign.questIsDone[triggerQuestId2] == true)
            {
                DestroyObjects();
            }
        }
        if (numberOfTriggers == 3)
        {
            if (hasAlreadyTriggered == false && triggerQuestName1 == GameDataCampaign.questName[triggerQuestId1] && GameDataCampaign.questIsDone[triggerQuestId1] == true && triggerQuestName2 == GameDataCampaign.questName[triggerQuestId2] && GameDataCampaign.questIsDone[triggerQuestId2] == true && triggerQuestName3 == GameDataCampaign.questName[triggerQuestId3] && GameDataCampaign.questIsDone[triggerQuestId3] == true)
            {
                DestroyObjects();
            }
        }
    }

    public void OnTriggerEnter2D(Collider2D collider)
    {
        // Any collider fires this, with no check of which object it is or of the quest conditions.
        if (hasAlreadyTriggered == false)
        {
            DestroyObjects();
        }
    }

    public void OnTriggerExit2D(Collider2D collider)
    {
        
    }

    public void DestroyObjects()
    {
        // Every slot the array holds is checked, whatever its length.
        for (int x = 0; x < killedObjects.Length; x++)
        {
            if (killedObjects[x] != null)
            {
                // Unity's overloaded != treats destroyed objects as null, so a repeated call skips
                // slots that are already gone.
                Destroy(killedObjects[x]);
            }
        }
    }
    
}
