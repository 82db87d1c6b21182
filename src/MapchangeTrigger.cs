using UnityEngine;
using UnityEngine.SceneManagement; // for changing the scene
using UnityEngine.UI; // required for Slider UI

public class MapchangeTrigger : MonoBehaviour
{
    private PanelLoadingscreen PanelLoadingscreenscript;
    /// <summary>
    /// Scene name passed to LoadLevel; it must be a scene included in the build.
    /// </summary>
    public string destinationMap="";

    // Use this for initialization
    void Start ()
    {
        PanelLoadingscreenscript = GameObject.Find("PanelLoadingscreen").GetComponent<PanelLoadingscreen>();
    }

    // Update is called once per frame
    void Update ()
    {
    }

    public void OnTriggerEnter2D(Collider2D collider){
        // Any collider entering fires the change, whatever object it belongs to.
        changeMap();
    }

    public void OnTriggerExit2D(Collider2D collider){}

    public void changeMap(){
        // The loading panel is shown before the scene load begins.
        PanelLoadingscreenscript.SwitchPanelOn();
        Application.LoadLevel(destinationMap);
    }

}
