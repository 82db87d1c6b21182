using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps its state in static fields, so tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example host as a player would and plays commands; what the game logs is kept.
static class Play
{
    public static readonly List<string> Log = new List<string>();
    public static string Saves;

    public static void Start()
    {
        Log.Clear();
        Engine.Output = Log.Add;
        Saves = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
        Host.Setup(Saves);
    }

    /// <summary>Plays the lines and returns what was printed meanwhile.</summary>
    public static List<string> Run(string script)
    {
        int from = Log.Count;
        foreach (string line in script.Split('\n')) Host.Command(line);
        return Log.Skip(from).ToList();
    }

    public static List<string> Show() { return Run("show"); }

    /// <summary>Holds the keys for the time the walk takes at the hero's speed, one axis after the other.</summary>
    public static string Walk(float dx, float dy, float speed = 4.5f)
    {
        string script = "";
        if (dx != 0) script += "axis Horizontal " + Math.Sign(dx) + "\nwait " + (Math.Abs(dx) / speed).ToString(System.Globalization.CultureInfo.InvariantCulture) + "\naxis Horizontal 0\n";
        if (dy != 0) script += "axis Vertical " + Math.Sign(dy) + "\nwait " + (Math.Abs(dy) / speed).ToString(System.Globalization.CultureInfo.InvariantCulture) + "\naxis Vertical 0\n";
        return script;
    }

    /// <summary>A new game and a walk from the start to stand below the NPC at (x, 4).</summary>
    public static void NewGameTo(float x)
    {
        Run("click NewGame");
        GameObject.Find("WorldGameloop").GetComponent<RandomEncounter>().encounterChance = 0;
        Run(Walk(x, 0) + Walk(0, 2.7f));
    }

    public const string Interact = "wait 0.4\npress ButtonInteract\nrelease ButtonInteract";

    public static bool Shows(string text) { return Show().Any(line => line.Contains(text)); }

    public static Vector3 Hero() { return GameObject.FindGameObjectWithTag("Player").transform.position; }

    public static T Find<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }

    /// <summary>Attacks the first living monster each party turn until the victory panel shows, no
    /// monster is left or the next wave's scene is loaded.</summary>
    public static void Win()
    {
        int loads = Engine.SceneLoads;
        for (int turn = 0; turn < 40 && !Shows("CoinsEarned") && Engine.SceneLoads == loads; turn++)
        {
            BattlesceneGameLoop loop = Find<BattlesceneGameLoop>("BattleLogic");
            int target = Enumerable.Range(4, 6).FirstOrDefault(slot => loop.combatantNotDeadYet[slot]);
            if (target == 0) return;
            if (Find<UnityEngine.UI.Button>("Button_Attack").interactable) Run("click Button_Attack\nclick ButtonSlotID[" + target + "]");
            Run("wait 1");
        }
    }
}
