using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example as a user does: a new run, commands, and what the screen shows.</summary>
static class Game
{
    // The scripts' static fields as a new process has them, put back before each run.
    static readonly Dictionary<FieldInfo, object> Fresh = typeof(colore_sfera).Assembly.GetTypes()
        .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));

    public static void Start(int width = 1280, int height = 720)
    {
        foreach (var f in Fresh) f.Key.SetValue(null, f.Value);
        UnityEngine.Random.seed = 7;
        Program.Start(width, height);
    }

    public static string Do(params string[] commands)
    {
        foreach (var c in commands) Program.Command(c);
        return Program.Show();
    }

    /// <summary>Runs frames until game time reaches t.</summary>
    public static string Until(float t) => Do(FormattableString.Invariant($"wait {t - Time.time}"));

    /// <summary>Loads a level from the menu through its 3D mode button, then lets the round start.</summary>
    public static void Play(string mode)
    {
        Start();
        Do("tap " + At(Find(mode)), "wait 0.6");
    }

    public static GameObject Find(string name) => Player.objects.FirstOrDefault(o => o.name == name);

    public static string At(GameObject o) => FormattableString.Invariant($"{o.transform.position.x} {Screen.height - o.transform.position.y}");

    public static string Button(string label)
    {
        var r = GUI.drawn.First(d => d.kind == "button" && d.label == label).rect;
        return FormattableString.Invariant($"{r.x + r.width / 2} {r.y + r.height / 2}");
    }

    /// <summary>Clicks the button of that label, then lets one more frame draw what follows.</summary>
    public static string Press(string label) => Do("click " + Button(label), "wait 0.02");

    public static IEnumerable<colore_sfera> Balls => Player.objects.Select(o => o.GetComponent<colore_sfera>()).Where(b => b != null);

    /// <summary>Taps a ball that fits, waiting for the colour timer to bring one; 0.6 s first, so the tap counts.</summary>
    public static colore_sfera TapBall(Func<colore_sfera, bool> fits)
    {
        for (int i = 0; i < 60; i++)
        {
            Do("wait 0.6");
            var ball = Balls.FirstOrDefault(fits);
            if (ball != null)
            {
                Do("tap " + At(ball.gameObject));
                return ball;
            }
        }
        throw new Exception("no ball fits");
    }

    public static bool Target(colore_sfera b) => b.GetComponent<Galleggiamento>().IsTarget;
    public static bool Bomb(colore_sfera b) => b.colore == "black";
}
