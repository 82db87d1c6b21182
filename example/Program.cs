/*
 * Runs the game from text commands read on standard input. Setup registers all scenes and prefabs,
 * loads the main menu and runs one frame. Main then passes each line to Command until the input
 * ends or a line reads quit. Click, press and release find an object by name, refuse missing or
 * hidden ones with a message, invoke the listeners and step the engine. Release only matches the
 * object that the last press stored.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

// The engine's part: registers the game's scenes and prefabs, builds "MainMenu" and plays the player's
// commands, one a line: click, press, release, axis, wait, show, quit.
public static class Host
{
    /// <summary>
    /// Holds one object only: a second press replaces the first, and a release clears it.
    /// </summary>
    static GameObject pressed;

    public static void Main()
    {
        Setup("saves");
        // A line of "quit" with surrounding spaces also stops the loop, because it is trimmed
        // first.
        for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";) Command(line);
    }

    public static void Setup(string savesFolder)
    {
        // The scenes must be registered before LoadScene, since "MainMenu" is only known after
        // MainMenuScene.Register.
        Engine.ResourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources");
        Directory.CreateDirectory(savesFolder);
        Application.persistentDataPath = Path.GetFullPath(savesFolder);
        MainMenuScene.Register();
        WorldScenes.Register();
        BattleScene.Register();
        Engine.LoadScene("MainMenu");
        Engine.Frame();
    }

    public static void Command(string line)
    {
        // Splits into at most two parts: "axis Horizontal 1" gives "axis" and "Horizontal 1".
        // Lines starting with # are ignored as comments.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        string arg = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "click": Click(arg); break;
            case "press": Press(arg); break;
            case "release": Release(arg); break;
            case "axis":
                string[] axis = arg.Split(' ');
                // Expects a name and a value, e.g. "axis Vertical -1". The invariant culture makes
                // "0.5" parse the same under every locale.
                Engine.SetAxis(axis[0], float.Parse(axis[1], System.Globalization.CultureInfo.InvariantCulture));
                break;
            case "wait": Engine.Run(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture)); break;
            case "show": Show(); break;
            default: Say("Unknown command: " + words[0]); break;
        }
    }

    // A frame; after a scene load one more, so that the new scene's Start has run when the player looks.
    static void Step()
    {
        int loads = Engine.SceneLoads;
        Engine.Frame();
        // Compares the load count rather than the scene name, so a load of any scene during the
        // frame brings the extra frame.
        if (Engine.SceneLoads != loads) Engine.Frame();
    }

    static void Say(string text) { Engine.Output("> " + text); }

    /// <summary>Hidden when it or a parent is at scale 0, or its canvas renderer at alpha 0.</summary>
    public static bool Hidden(GameObject go)
    {
        CanvasRenderer canvas = go.GetComponent<CanvasRenderer>();
        // Alpha is checked on the object itself only, but scale on it and every ancestor. A button
        // under a panel scaled to 0 on x therefore counts as hidden.
        if (canvas != null && canvas.GetAlpha() <= 0) return true;
        for (Transform t = go.transform; t != null; t = t.parent)
            if (t.localScale.x == 0 || t.localScale.y == 0) return true;
        return false;
    }

    static void Click(string name)
    {
        GameObject go = GameObject.Find(name);
        Button button = go == null ? null : go.GetComponent<Button>();
        // The checks run in this order: no button, hidden, not interactable. Only when all pass
        // are the listeners invoked and a frame stepped.
        if (button == null) { Say("No button " + name); return; }
        if (Hidden(go)) { Say(name + " is hidden"); return; }
        if (!button.interactable) { Say(name + " is not interactable"); return; }
        Invoke(button.onClick);
        Step();
    }

    static void Press(string name)
    {
        GameObject go = GameObject.Find(name);
        EventTrigger trigger = go == null ? null : go.GetComponent<EventTrigger>();
        if (trigger == null) { Say("Nothing to press named " + name); return; }
        if (Hidden(go)) { Say(name + " is hidden"); return; }
        pressed = go;
        Invoke(trigger.pointerDown);
        Step();
    }

    static void Release(string name)
    {
        // The trigger is read before pressed is cleared, so the release listeners belong to the
        // pressed object.
        if (pressed == null || pressed.name != name) { Say(name + " is not pressed"); return; }
        EventTrigger trigger = pressed.GetComponent<EventTrigger>();
        pressed = null;
        Invoke(trigger.pointerUp);
        Step();
    }

    static void Invoke(UnityEngine.Events.UnityEvent e)
    {
        // A listener exception is logged instead of thrown, so the command loop keeps running and
        // Step still follows.
        try { e.Invoke(); }
        catch (Exception ex) { Debug.LogException(ex); }
    }

    static void Show()
    {
        Say("Scene: " + Engine.ActiveScene);
        GameObject hero = GameObject.FindGameObjectWithTag("Player");
        if (hero != null) Say("Hero: " + hero.transform.position);
        // Hidden objects are skipped for text, buttons and sprites alike.
        foreach (GameObject go in Engine.Objects.Where(o => !Hidden(o)))
        {
            // Sprites are listed near the hero, or all where there is none.
            bool near = hero == null || (go.transform.position - hero.transform.position).magnitude < 12;
            Text text = go.GetComponent<Text>();
            Button button = go.GetComponent<Button>();
            Renderer sprite = go.GetComponent<Renderer>();
            if (text != null && text.text != "") Say("Text " + go.name + ": " + text.text);
            if (button != null) Say("Button " + go.name + (button.interactable ? "" : " (not interactable)"));
            // The hero's own sprite is left out, since its position is printed above.
            if (sprite != null && sprite.enabled && near && go != hero) Say("Sprite " + go.name + " at " + go.transform.position);
        }
    }
}
