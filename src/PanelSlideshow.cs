/*
 * Steps through a slideshow, one slide per button press. InitSlideshow takes the slide count with
 * the text and picture-path arrays, hides the main GUI and shows slide 0. Each NextSlide press
 * shows the next slide until the count is reached, then closes the panel and brings the main GUI
 * back.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the slides a TriggerSlideshow hands over, one per press of the panel's button.
/// </summary>
public class PanelSlideshow : MonoBehaviour
{
    private Game GameLoop;
    private RectTransform PanelSlideshowRect;

    private Text slideText;
    private Image slidePicture;
    private Button nextButton;

    private int numberOfSlides;
    private int presentSlide;
    private string[] texts;
    private string[] pics;

    // Use this for initialization
    void Start()
    {
        GameLoop = GameObject.Find("WorldGameloop").GetComponent<Game>();
        PanelSlideshowRect = GameObject.Find("PanelSlideshow").GetComponent<RectTransform>();
        SwitchPanelOff();

        slideText = GameObject.Find("SlideshowText").GetComponent<Text>();
        slidePicture = GameObject.Find("SlideshowImage").GetComponent<Image>();
        nextButton = GameObject.Find("SlideshowButton").GetComponent<Button>();
        nextButton.onClick.AddListener(NextSlide);
    }

    public void InitSlideshow(int number, string[] slideTexts, string[] slidePics)
    {
        // The count is taken as given rather than from the arrays, so both arrays need at least
        // that many entries. With a count of 3, slides 0, 1 and 2 are shown and the third press
        // closes the panel.
        numberOfSlides = number;
        texts = slideTexts;
        pics = slidePics;
        // This reset makes a later slideshow start at its first slide instead of where the
        // previous one ended.
        presentSlide = 0;

        GameLoop.disableMainGui();
        ShowSlide();
        SwitchPanelOn();
    }

    public void NextSlide()
    {
        presentSlide++;
        if (presentSlide < numberOfSlides)
        {
            ShowSlide();
        }
        else
        {
            SwitchPanelOff();
            GameLoop.enableMainGui();
        }
    }

    // A missing picture is null, so the image stays blank.
    void ShowSlide()
    {
        slideText.text = texts[presentSlide];
        slidePicture.overrideSprite = Resources.Load<Sprite>(pics[presentSlide]);
    }

    public void SwitchPanelOn()
    {
        PanelSlideshowRect.localScale = new Vector3(1, 1);
    }

    public void SwitchPanelOff()
    {
        PanelSlideshowRect.localScale = new Vector3(0, 0);
    }
}
