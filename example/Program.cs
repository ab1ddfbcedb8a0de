// The start: a console host that does the engine player's part and no more. It loads scene 0,
// reads one command a line (click X Y, move X Y, tap X Y, key NAME, wait SECONDS), runs the
// frames and prints the screen. Points are read and printed from the screen's top-left.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly (Color colour, string name)[] Colours =
    {
        (Color.white, "white"), (Color.black, "black"), (Color.red, "red"), (Color.green, "green"),
        (Color.blue, "blue"), (Color.yellow, "yellow"), (Color.magenta, "magenta"), (Color.cyan, "cyan"),
    };

    public static void Main(string[] args)
    {
        Start(args.Length >= 2 ? int.Parse(args[0]) : 1280, args.Length >= 2 ? int.Parse(args[1]) : 720);
        Console.Write(Show());
        for (string line; !Player.quit && (line = Console.ReadLine()) != null;)
        {
            Command(line);
            Console.Write(Show());
        }
    }

    /// <summary>A new run on a display of that size: scene 0 and its first frame.</summary>
    public static void Start(int width, int height)
    {
        Screen.width = width;
        Screen.height = height;
        Screen.currentResolution = new Resolution { width = width, height = height };
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        Player.Run(Scenes.Names, Scenes.Build);
        Step();
    }

    public static void Command(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        Vector2 At() => new Vector2(float.Parse(w[1], Inv), Screen.height - float.Parse(w[2], Inv));
        switch (w[0])
        {
            case "click": Player.Click(At()); Step(); break;
            case "move": Player.Move(At()); Step(); break;
            case "tap": Player.Tap(At()); Step(); break;
            case "key": Player.Key(w[1]); Step(); break;
            case "wait":
                for (double t = double.Parse(w[1], Inv); t > 0.001 && !Player.quit; t -= Player.frameTime) Step();
                break;
            default: Console.WriteLine("commands: click X Y, move X Y, tap X Y, key NAME, wait SECONDS"); break;
        }
    }

    /// <summary>One frame, then the animator controller's part: a touched ball goes to Sub and back to idle through FromSubToIdle.</summary>
    static void Step()
    {
        Player.Frame();
        foreach (var a in Player.objects.Select(o => o.GetComponent<Animator>()).Where(a => a != null))
        {
            if (a.transition != "")
            {
                a.transition = "";
                a.state = "BaseLayer.idle";
            }
            else if (a.state == "BaseLayer.Sub") a.transition = "FromSubToIdle";
            else if (a.GetBool("Touched")) a.state = "BaseLayer.Sub";
        }
    }

    public static string Show()
    {
        var s = new StringBuilder();
        var camera = Camera.main;
        s.AppendLine(string.Format(Inv, "scene {0} \"{1}\"  time {2:0.00}  timeScale {3}  orientation {4}  fieldOfView {5}",
            Application.loadedLevel, Application.loadedLevelName, Time.time, Time.timeScale, Screen.orientation, camera ? camera.fieldOfView.ToString(Inv) : "-"));
        foreach (var (kind, label, r) in GUI.drawn)
            s.AppendLine(string.Format(Inv, "  {0} \"{1}\" at {2:0} {3:0} size {4:0} {5:0}", kind, label, r.x, r.y, r.width, r.height));
        foreach (var o in Player.objects)
        {
            var r = o.GetComponent<Renderer>();
            if (r == null || !r.enabled) continue;
            var p = o.transform.position;
            var text = o.GetComponent<TextMesh>()?.text ?? o.GetComponent<GUIText>()?.text;
            var state = o.GetComponent<Animator>()?.state;
            s.AppendLine(string.Format(Inv, "  {0} at {1:0} {2:0} {3}{4}{5}{6}", o.name, p.x, Screen.height - p.y, Name(r.material.color),
                r.material.name != null ? " [" + r.material.name + "]" : "", text != null ? " \"" + text + "\"" : "",
                state != null && state != "BaseLayer.idle" ? " " + state : ""));
        }
        return s.ToString();
    }

    static string Name(Color c) => Colours.FirstOrDefault(x => x.colour == c).name ?? string.Format(Inv, "rgb({0} {1} {2})", c.r, c.g, c.b);
}
