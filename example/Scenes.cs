// The host's part of the build: the objects of each scene, made in code, with blank placeholder
// art. Positions are given as fractions of the screen from its top-left.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Build and Names are handed to Player.Run, which removes the old scene, calls Build with the
/// level index and then wakes every object that Build left in Player.objects.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The index into this array is the level number that Build receives, and Player.Load sets
    /// Application.loadedLevelName from it, so the order must match Build's cases: 0 is the menu, 5
    /// is the multiplayer object and every other index is a round.
    /// </summary>
    public static readonly string[] Names = { "Menu", "Tutorial", "Infinite Flush", "Frenzy Flush", "Crazy Flush", "Multiplayer", "Live Flush" };
    /// <summary>
    /// The order of skins is shared by the menu's button textures, its skin name arrays and the
    /// ball prefabs, so entry i of each belongs to the same skin.
    /// </summary>
    static readonly string[] BallSkins = { "Classic", "Glass" }, WaterSkins = { "Sea", "Lava" };

    public static void Build(int level)
    {
        // Level 5 gets no camera, so Camera.main is null there, the pointer hovers and clicks on
        // nothing, and Program.Show prints "-" for the field of view.
        if (level == 0) Menu();
        else if (level == 5) Make("Gui_multi", 0f, 0f, 0f, typeof(Gui_multi));
        else Round(level);
    }

    static void Menu()
    {
        // Camera.main takes the first object in Player.objects that has a Camera, so making the
        // camera first keeps it the main one.
        Make("Main Camera", 0f, 0f, 0f, typeof(Camera), typeof(AspectRatioCamera));
        var menu = Art(Make("Menu GUI", 0f, 0f, 0f).AddComponent<Menu>());
        // Art skips array fields, so the texture arrays are filled here, one per quality name, for
        // example "GraphicsQuality Low".
        menu.GraphicsQuality = QualitySettings.names.Select(n => Texture("GraphicsQuality " + n)).ToArray();
        menu.BallButton = BallSkins.Select(n => Texture("BallButton " + n)).ToArray();
        menu.WaterButton = WaterSkins.Select(n => Texture("WaterButton " + n)).ToArray();
        menu.ballSkinName = BallSkins;
        menu.waterSkinName = WaterSkins;
        Make("Loader", 0f, 0f, 0f, typeof(controlli_touch));
        // On 1280 by 720 this button sits at pixel (256, 662.4) from the bottom-left, with a
        // collider radius of 0.04 × 720 = 28.8.
        Make("Play", 0.2f, 0.08f, 0.04f, typeof(Renderer)).AddComponent<MenuControl>();
        Make("Quit", 0.3f, 0.08f, 0.04f, typeof(Renderer)).AddComponent<MenuControl>().flagUscita = true;
        string[] modes = { "Menu", "Tutorial", "Infinite", "Frenzy", "Crazy", "Live" };
        int[] flags = { 0, 2, 3, 4, 5, 6 };
        // Each mode button is 0.1 of the width to the right of the last and takes the flag at the
        // same index, so the sixth, "Live", at x 0.9, gets 6.
        for (int i = 0; i < modes.Length; i++)
            Make(modes[i], 0.4f + 0.1f * i, 0.08f, 0.04f, typeof(Renderer)).AddComponent<MenuControl_modes>().flagModes = flags[i];
    }

    /// <summary>Levels 2, 3, 4 and 6 are rounds; level 1 is the round of 2 with the tutorial.</summary>
    static void Round(int level)
    {
        // The pause button and perdi come before the word, so the word's stopped time wins.
        Make("Main Camera", 0f, 0f, 0f, typeof(Camera), typeof(AspectRatioCamera));
        Art(Make("Pausa", 0.95f, 0.08f, 0.04f, typeof(Renderer)).AddComponent<Pausa>());
        var perdi = Make("perdi", 0.5f, 0.4f, 0f).AddComponent<perdi>();
        Text(Make("finish", 0.5f, 0.4f, 0f, typeof(Renderer), typeof(colore_scrittaLOSE)), "You lose").transform.SetParent(perdi.transform);
        // As a direct child of perdi, it can be found by name through perdi's Transform.Find.
        Make("spawn_point_tasto", 0.5f, 0.5f, 0f).transform.SetParent(perdi.transform);
        // The Retry button leaves the scene as a prefab, so its tasto script gets no messages
        // until a clone is made, and Instantiate wakes that clone.
        perdi.prefab = Prefab(Text(Make("tasto", 0f, 0f, 0.05f, typeof(Renderer), typeof(tasto)), "Retry"));
        Make("DifficultyChange", 0f, 0f, 0f, typeof(DifficultyChange), typeof(ColoreSferaCountDown), typeof(exit_recordsave));
        var balls = BallSkins.Select(Ball).ToArray();
        // The six spawners sit at x = i/7 of the width, about 183 to 1097 pixels on a 1280 screen,
        // and all of them share the same ball array.
        for (int i = 1; i <= 6; i++) Make("Generazione_Palline", i / 7f, 0.6f, 0f).AddComponent<Generazione_Palline>().Oggetto = balls;
        var water = Make("WaterGeneration", 0.5f, 0.75f, 0f).AddComponent<WaterGeneration>();
        water.Oggetto = WaterSkins.Select(n => Prefab(Make("Water " + n, 0.5f, 0.75f, 0f, typeof(Renderer)))).ToArray();
        Text(Make("scritta_colore", 0.5f, 0.15f, 0f, typeof(Renderer), level == 4 ? typeof(scritta_colore_crazy) : typeof(scritta_colore)), "");
        Text(Make("countdown_scritta", 0.5f, 0.22f, 0f, typeof(Renderer), typeof(countdown_scritta)), "");
        Text(Make("score", 0.1f, 0.05f, 0f, typeof(Renderer), typeof(score)), "");
        Text(Make("record", 0.1f, 0.12f, 0f, typeof(Renderer), typeof(record)), "record");
        Make("life1", 0.75f, 0.05f, 0f, typeof(Renderer), typeof(life1));
        Make("life2", 0.8f, 0.05f, 0f, typeof(Renderer), typeof(life2));
        Make("life3", 0.85f, 0.05f, 0f, typeof(Renderer), typeof(life3));
        Text(Make("win", 0.5f, 0.45f, 0f, typeof(Renderer), typeof(colore_scrittaWIN)), "You win");
        if (level == 3 || level == 4 || level == 6) Text(Make("countdown", 0.5f, 0.3f, 0f, typeof(Renderer), typeof(countdown)), "");
        if (level == 4) Make("Casuality", 0f, 0f, 0f, typeof(Casuality));
        // The sphere has a radius of 0, so it has no collider, and Player.Frame moves it only by
        // its Rigidbody velocity.
        var sphere = Make("Sphere", 0.3f, 0.7f, 0f, typeof(Renderer), typeof(Rigidbody));
        var force = Make("Sphere_Force", 0.2f, 0.9f, 0.04f, typeof(Renderer)).AddComponent<Sphere_Force>();
        force.Sfera = sphere.transform;
        force.Water = water.transform;
        force.transform.forward = new Vector3(-1f, 0f, 0f);
        var launcher = Make("WaterSphereLauncher", 0.4f, 0.9f, 0.04f, typeof(Renderer)).AddComponent<WaterSphereLauncher>();
        launcher.Sfera = sphere.transform;
        launcher.Water = water.transform;
        launcher.transform.forward = new Vector3(-1f, 0f, 0f);
        Make("splash", 0.9f, 0.75f, 0f, typeof(Renderer)).AddComponent<DelayedDestroy>().tempo = 2f;
        Make("block", 0.95f, 0.75f, 0f, typeof(Renderer)).AddComponent<Elimina_Blocchi>().tempo = 3f;
        // Art returns the Tutorial script, and guiText reaches the GUIText added on the same
        // object.
        if (level == 1) Art(Make("Tutorial", 0.75f, 0.9f, 0.05f, typeof(Renderer), typeof(GUIText)).AddComponent<Tutorial>()).guiText.text = "Tutorial";
    }

    /// <summary>One ball prefab per skin, the skin named on its material.</summary>
    static Transform Ball(string skin)
    {
        var ball = Make("Ball " + skin, 0f, 0f, 0.06f, typeof(Renderer), typeof(Animator), typeof(AudioSource), typeof(colore_sfera), typeof(Galleggiamento));
        ball.GetComponent<Renderer>().material.name = skin;
        // A y of -0.07 puts this child 50.4 pixels above the top of a 720 screen, and
        // Transform.Move carries it along whenever a clone of the ball is placed.
        Make("BombTop", 0f, -0.07f, 0f, typeof(Renderer)).transform.SetParent(ball.transform);
        Make("BombWick", 0f, -0.09f, 0f, typeof(Renderer)).transform.SetParent(ball.transform);
        return Prefab(ball);
    }

    /// <summary>An object at a point of the screen; a radius above 0 gives it a collider that size of the screen's height.</summary>
    static GameObject Make(string name, float x, float y, float radius, params Type[] components)
    {
        var o = new GameObject(name);
        // Fractions from the top-left become pixels from the bottom-left, so y 0.08 on a 720
        // screen gives 662.4.
        o.transform.position = new Vector3(x * Screen.width, (1f - y) * Screen.height, 0f);
        // Collider.Raycast compares only the x and y distance with this radius, so the radius is
        // in pixels, as a share of the screen's height.
        if (radius > 0f) o.AddComponent<Collider>().radius = radius * Screen.height;
        // Components are attached in the order given, and GetComponent returns the first one that
        // matches.
        foreach (var type in components) o.AddComponent(type);
        return o;
    }

    static GameObject Text(GameObject o, string text)
    {
        o.AddComponent<TextMesh>().text = text;
        return o;
    }

    static Transform Prefab(GameObject o)
    {
        // The object is only taken out of Player.objects, not marked destroyed, so it stays usable
        // as a source for Instantiate.
        Player.Prefab(o);
        return o.transform;
    }

    static Texture2D Texture(string name) => new Texture2D { name = name };

    /// <summary>Blank placeholder art, named after the field that holds it.</summary>
    static T Art<T>(T script) where T : Component
    {
        // GetFields with no flags lists public fields only, and only single Texture2D fields
        // match, which is why the menu's Texture2D arrays are set by hand.
        foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(Texture2D))) f.SetValue(script, Texture(f.Name));
        return script;
    }
}
