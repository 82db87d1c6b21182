/*
 * Opens the scene's slideshow panel with this trigger's texts and pictures whenever any collider
 * enters. Start must first find the object named PanelSlideshow.
 */
using UnityEngine;

public class TriggerSlideshow : MonoBehaviour
{
    public int numberOfSlides;

    private PanelSlideshow panelSlideshowScript;

    public string[] slideText = new string[10];

    public string[] slidePic = new string[10];
    
    private void Start()
    {
        panelSlideshowScript = GameObject.Find("PanelSlideshow").GetComponent<PanelSlideshow>();
    }

    
    private void Update()
    {
        
    }

    public void OnTriggerEnter2D(Collider2D collider)
    {
        panelSlideshowScript.InitSlideshow(numberOfSlides, slideText, slidePic);
    }
}
