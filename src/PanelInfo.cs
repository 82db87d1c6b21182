/*
 * Runs the on-screen battle log as a queue of messages shown one at a time for two seconds each.
 * Start fills 9999 slots with the noEntry placeholder. AddNewMessage writes into the next free
 * slot, while lastListItemDisplayed tracks what has been shown. Whenever the timer reaches zero,
 * Update hides the panel and, if the slot after the last shown one is filled, shows it and
 * restarts the timer. For example, two messages added in one frame appear one after the other, two
 * seconds apart.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PanelInfo : MonoBehaviour
{

    Text displayedInfo;
    RectTransform infoPanelRect;

    string infotext = "Pence is a fairy";

    List<string> textInQueue = new List<string>();
    int nextListItem = 0;
    /// <summary>
    /// Starts at -1 so the first slot checked is index 0.
    /// </summary>
    int lastListItemDisplayed = -1;

    float timeIsVisible = 2f;
    float timeLeftVisible = 0f;

    string noEntry = "Shit empty";

    // Start is called before the first frame update
    void Start()
    {
        infoPanelRect = GameObject.Find("Panel_Infotext").GetComponent<RectTransform>();
        displayedInfo = GameObject.Find("Infotext").GetComponent<Text>();

        lastListItemDisplayed = -1;
        nextListItem = 0;
        initMessageStack();
    }

    // Update is called once per frame
    void Update()
    {
        if(timeLeftVisible > 0)
        {
            timeLeftVisible -= Time.deltaTime;
        }

        if(timeLeftVisible <= 0)
        {
            SwitchPanelOff();
            CheckForNextMessageAfterTimeout();
        }
    }

    public void CheckForNextMessageAfterTimeout()
    {
        int listPositionToCheck = lastListItemDisplayed + 1;
        // A message whose text equals the placeholder counts as empty and is never shown.
        if (textInQueue[listPositionToCheck] != noEntry)
        {
            Debug.Log("Displaying message No." + listPositionToCheck);
            DisplayFirstInQueue();
        }
    }

    public void DisplayFirstInQueue()
    {
        displayedInfo.text = textInQueue[lastListItemDisplayed + 1];
        lastListItemDisplayed++;
        SwitchPanelOn();
        startTimerVisibility();
        Debug.Log("Timer Activated");
    }


    public void initMessageStack()
    {
        for(int i = 0; i < 9999; i++)
        {
            textInQueue.Add("Shit empty");
        }
    }

    /// <summary>
    /// Writes by index into the pre-filled list, so Start must have run first; before that the list
    /// is empty and the write throws.
    /// </summary>
    public void AddNewMessage(string newInfo)
    {
        textInQueue[nextListItem] = newInfo;
        nextListItem++;
    }

    public void startTimerVisibility()
    {
        timeLeftVisible = timeIsVisible;
    }

    public void SwitchPanelOn()
    {
        infoPanelRect.localScale = new Vector3(1, 1);
    }

    public void SwitchPanelOff()
    {
        infoPanelRect.localScale = new Vector3(0, 0);
    }
}
