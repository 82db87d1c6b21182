/*
 * Shows a short popup text on this object's Text component that grows and then clears. Each
 * Set...AndDisplay method writes the text, picks a colour and raises textIsVisible. From then on,
 * Update enlarges the RectTransform every frame until the half-second timer runs out. It then
 * clears the text and restores the scale saved in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class FloatingTextControl : MonoBehaviour
{
    private Text textYo;
    private RectTransform rectYo;

    bool textIsVisible = false;

    /// <summary>
    /// Counts down from 0.5 seconds while the text is visible; Update resets it to resetTextTimer
    /// only when the display ends.
    /// </summary>
    private float timeBeforeTextGone = 0.5f;
    private float resetTextTimer = 0.5f;
    /// <summary>
    /// Added to x and y scale once per frame, not scaled by deltaTime. At 60 fps about 30 frames
    /// pass in 0.5 s, so a scale of 1 grows to roughly 1.9 before it resets.
    /// </summary>
    private float scaleTextBigger = 0.03f;

    private Vector3 textSize;


    // Start is called before the first frame update
    void Start()
    {
        textYo = this.GetComponent<Text>();
        rectYo = this.GetComponent<RectTransform>();

        // The scale at Start is kept as the resting size that ResetTextSize returns to.
        textSize = rectYo.localScale;
    }

    // Update is called once per frame
    void Update()
    {
        if(textIsVisible == true)
        {
            if(timeBeforeTextGone > 0.0f)
            {
                timeBeforeTextGone -= Time.deltaTime;
                IncreaseTextSize();
            }else
            {
                // The timer is reset before clearing, so the next Set call starts a full 0.5 s
                // display.
                textIsVisible = false;
                timeBeforeTextGone = resetTextTimer;
                ResetText();
                ResetTextSize();
            }
        }
    }
    /// <summary>
    /// Calling this or any coloured variant while text is already showing swaps the text and colour
    /// but does not restart the timer. The new text only lasts for what remains of the current
    /// countdown.
    /// </summary>
    public void SetTextAndDisplay(string useThisText)
    {
        textYo.text = useThisText;
        textYo.color = Color.white;
        textIsVisible = true;
    }

    public void SetGreenTextAndDisplay(string useThisText)
    {
        textYo.text = useThisText;
        textYo.color = Color.green;
        textIsVisible = true;
    }

    public void SetBlueTextAndDisplay(string useThisText)
    {
        textYo.text = useThisText;
        textYo.color = Color.blue;
        textIsVisible = true;
    }
    public void SetMagentaTextAndDisplay(string useThisText)
    {
        textYo.text = useThisText;
        textYo.color = Color.magenta;
        textIsVisible = true;
    }

    public void SetCyanTextAndDisplay(string useThisText)
    {
        textYo.text = useThisText;
        textYo.color = Color.cyan;
        textIsVisible = true;
    }

    public void SetBlackTextAndDisplay(string useThisText)
    {
        textYo.text = useThisText;
        textYo.color = Color.black;
        textIsVisible = true;
    }

    public void ResetText()
    {
        textYo.text = string.Empty;
    }

    public void IncreaseTextSize()
    {
        Vector3 textScale = rectYo.localScale;

        textScale.x += scaleTextBigger;
        textScale.y += scaleTextBigger;
        rectYo.localScale = textScale;
    }

    public void ResetTextSize()
    {
        rectYo.localScale = textSize;   
    }
}
