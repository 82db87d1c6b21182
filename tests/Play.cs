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

    public static Vector3 Hero() { return GameObject.FindGameObjectWithTag("Player").transform.position; }

    public static T Find<T>(string name) where T : class { return GameObject.Find(name).GetComponent<T>(); }
}
