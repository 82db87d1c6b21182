using UnityEngine;

// Datentyp für den PanelDialogue, der die Informationen des Sprechers enthält

[System.Serializable]
public class DialogueJsonPanel {

    public string nameSpeaker, picSpeaker, textSpeaker, textButtonOne, textButtonTwo, textButtonThree;
    public string functionButtonOne, functionButtonTwo, functionButtonThree;
    public string audio;
}
