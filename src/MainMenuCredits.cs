using UnityEngine;
using UnityEngine.UI; // required for Slider UI

public class MainMenuCredits : MonoBehaviour {

    private RectTransform creditsPanelRect;

	// Use this for initialization
	void Start () {
        // Find only sees active objects, so the panel must be active in the scene at start.
        creditsPanelRect = GameObject.Find("PanelMainMenuCredits").GetComponent<RectTransform>();
        SwitchPanelOff();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    
    public void SwitchPanelOff()
    {
        // Zero scale hides the panel without deactivating it.
        creditsPanelRect.localScale = new Vector3(0, 0);
    }

    public void SwitchPanelOn()
    {
        creditsPanelRect.localScale = new Vector3(1, 1);
    }
    
}
