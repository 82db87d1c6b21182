/*
 * Serializable data for one care-game entry, read by JsonUtility through JsonHelper.
 */
using System;

[Serializable]
public class JsonCarePanel
{
    public string careText;
    public string textCareButton;
    public string functionButtonWon;
    public string functionButtonLost;
    public string textButtonWon;
    public string textButtonLost;
    public string careTextWon;
    public string careTextLost;
    public string audio;
}
