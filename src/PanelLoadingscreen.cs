using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loading screen shown while a map change or a fight loads the next scene.
/// </summary>
public class PanelLoadingscreen : MonoBehaviour
{
    private RectTransform PanelLoadingscreenRect;

    // Use this for initialization
    void Start()
    {
        PanelLoadingscreenRect = GameObject.Find("PanelLoadingscreen").GetComponent<RectTransform>();
        SwitchPanelOff();
    }

    public void SwitchPanelOn()
    {
        PanelLoadingscreenRect.localScale = new Vector3(1, 1);
    }

    public void SwitchPanelOff()
    {
        PanelLoadingscreenRect.localScale = new Vector3(0, 0);
    }
}
