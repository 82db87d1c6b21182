/*
 * Runs a panel with a blinking prompt and a timed two-step animation sequence for the battle
 * scene. Update switches the prompt text on and off every half second. StartPussyGrab hides the
 * panel and forces animation 8 on animationControlScript entry 0 at once, then animation 99 on
 * entry 6 three seconds later through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PanelPussyGrab : MonoBehaviour
{
    BattlesceneGameLoop gameloop;

    RectTransform PussyGrabRect;

    Text textFinishHer;

    bool textIsShowing;

    float timeBeforeTextReappers = 0.5f;
    float timeBeforeTextGone = 0.5f;
    float resetTextTimer = 0.5f;

    void Awake()
    {
        gameloop = GameObject.Find("BattleLogic").GetComponent<BattlesceneGameLoop>();

        textFinishHer = GameObject.Find("TextFinishHer").GetComponent<Text>();
        PussyGrabRect = GameObject.Find("PanelPussyGrab").GetComponent<RectTransform>();
        SwitchPanelOff();
    }

    // Update is called once per frame
    void Update()
    {
        // Each phase counts its own timer down by frame time; at zero or below it flips the flag
        // and resets to resetTextTimer. Text and blank therefore each last about 0.5 s plus up to
        // one frame, and this keeps running while the panel is scaled to zero.
        if (textIsShowing)
        {
            textFinishHer.text = "Finish her!";
            if (timeBeforeTextGone > 0)
            {
                timeBeforeTextGone -= Time.deltaTime;
            }
            else
            {
                textIsShowing = false;
                timeBeforeTextGone = resetTextTimer;
            }
        }
        else
        {
            textFinishHer.text = string.Empty;
            if (timeBeforeTextReappers > 0)
            {
                timeBeforeTextReappers -= Time.deltaTime;
            }
            else
            {
                textIsShowing = true;
                timeBeforeTextReappers = resetTextTimer;
            }
        }
    }

    public void StartPussyGrab()
    {
        gameloop.CombatantPrefabManager.animationControlScript[0].AnimationForceNumber(8);
        // Hiding by scale keeps the GameObject active, so the coroutine keeps running; each call
        // starts its own three-second wait.
        StartCoroutine(GrabThePussy());
        SwitchPanelOff();
    }

    IEnumerator GrabThePussy()
    {
        yield return new WaitForSeconds(3.0f);
        gameloop.CombatantPrefabManager.animationControlScript[6].AnimationForceNumber(99);
    }

    public void SwitchPanelOn()
    {
        PussyGrabRect.localScale = new Vector3(1, 1);
    }

    public void SwitchPanelOff()
    {
        PussyGrabRect.localScale = new Vector3(0, 0);
    }
}
