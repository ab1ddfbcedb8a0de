/*
 * Each case starts a fresh game with Game.Start, which resets the scripts' static fields and seeds
 * Random with 7. It then acts on the menu, either pressing GUI buttons by label or tapping,
 * clicking and hovering over 3D menu objects at their screen positions. Results are read from the
 * text Game.Do returns (such as "scene N "), from static flags such as Player.quit and
 * Tutorial.flag, and from PlayerPrefs and QualitySettings. Every case that loads a scene restarts
 * first, so the next press begins from the menu again.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Reads the current material colour of a named menu object, so hover states can be compared
    /// with the Color constants.
    /// </summary>
    static Color Lit(string name) => Game.Find(name).GetComponent<Renderer>().material.color;

    [Fact]
    public void MenuButtonsLoadTheirScenesAndQuitEnds()
    {
        // The trailing space in "scene {scene} " keeps "scene 1" from also matching a scene whose
        // number begins with 1.
        foreach (var (button, scene) in new[] { ("Infinite", 2), ("Crazy", 4), ("Frenzy", 3), ("Tutorial", 1) })
        {
            Game.Start();
            Assert.Contains($"scene {scene} ", Game.Press(button));
        }
        Game.Start();
        Game.Press("Quit");
        Assert.True(Player.quit);
    }

    [Fact]
    public void OptionsStepWrapAreSavedAndPickTheSkins()
    {
        Game.Start();
        Game.Press("Options");
        // The labels map to Low 1, Medium 2 and High 0, and each level is applied and stored under
        // "Quality".
        foreach (var (quality, level) in new[] { ("Low", 1), ("Medium", 2), ("High", 0) })
        {
            Game.Press("GraphicsQuality " + quality);
            Assert.Equal(level, QualitySettings.GetQualityLevel());
            Assert.Equal(level, PlayerPrefs.GetInt("Quality"));
        }
        Game.Press("BallButton Classic");
        Game.Press("WaterButton Sea");
        Game.Press("WaterButton Lava");
        // Each press steps the water label to the next skin and wraps: Sea goes to Lava, Lava back
        // to Sea, and a third press shows Lava again, which is the water cloned into the round
        // below.
        Assert.Contains("button \"WaterButton Lava\"", Game.Press("WaterButton Sea"));
        Assert.Equal(1, PlayerPrefs.GetInt("BallSkin"));
        Game.Press("back");
        Assert.Contains("scene 2", Game.Press("Infinite"));
        Assert.NotEmpty(Game.Balls);
        // One press on Classic stores BallSkin 1, and every ball in the round then uses the Glass
        // material.
        Assert.All(Game.Balls, b => Assert.Equal("Glass", b.renderer.material.name));
        Assert.NotNull(Game.Find("Water Lava(Clone)"));
    }

    [Fact]
    public void MenuButtons3DHoverAndLoad()
    {
        Game.Start();
        // The hover colours are black for Quit and Menu, yellow for Play and cyan for Live, and
        // white once the pointer moves away.
        Game.Do("move " + Game.At(Game.Find("Quit")));
        Assert.Equal(Color.black, Lit("Quit"));
        Game.Do("move " + Game.At(Game.Find("Play")));
        Assert.Equal(Color.white, Lit("Quit"));
        Assert.Equal(Color.yellow, Lit("Play"));
        Game.Do("move " + Game.At(Game.Find("Live")));
        Assert.Equal(Color.cyan, Lit("Live"));
        Game.Do("move " + Game.At(Game.Find("Menu")));
        Assert.Equal(Color.black, Lit("Menu"));
        foreach (var (button, scene) in new[] { ("Menu", 0), ("Tutorial", 1), ("Infinite", 2), ("Frenzy", 3), ("Crazy", 4), ("Live", 6), ("Play", 1) })
        {
            Game.Start();
            // The tap alone, with no wait, already shows the loaded scene; Play and Tutorial both
            // lead to scene 1.
            Assert.Contains($"scene {scene} ", Game.Do("tap " + Game.At(Game.Find(button))));
        }
        Game.Start();
        Assert.Contains("scene 1 ", Game.Press("Level 1"));
        Game.Start();
        // Quit also ends the game on a mouse click, not only on a tap.
        Game.Do("click " + Game.At(Game.Find("Quit")));
        Assert.True(Player.quit);
    }

    [Fact]
    public void MultiplayerOpensGuiMultiWhoseButtonsLoadTheirScenes()
    {
        Game.Start();
        Game.Press("Multiplayer");
        // The label must match character for character, including its newline.
        Assert.Contains("scene 5", Game.Press("MultiPlayer Challange \n Coming Soon"));
        Assert.Contains("scene 0", Game.Press("Menu"));
        Game.Press("Multiplayer");
        Assert.Contains("scene 6 \"Live Flush\"", Game.Press("MultiPlayer Live"));
    }

    [Fact]
    public void TutorialPagesGoOnWithEachClick()
    {
        Game.Start();
        Assert.Contains("scene 1", Game.Press("Tutorial"));
        // The position is taken after scene 1 has loaded, so it belongs to that scene's Tutorial
        // object.
        string tutorial = Game.At(Game.Find("Tutorial"));
        Assert.Contains("window \"Frase1\"", Game.Do("wait 0.1"));
        // A page window stops game time; after the click, Time.time passing 0.4 during the 0.5 s
        // wait shows that time runs again.
        Assert.Equal(0f, Time.timeScale);
        Game.Do("click " + tutorial, "wait 0.5");
        Assert.Equal(1, Tutorial.flag);
        Assert.True(Time.time > 0.4f);
        Assert.Contains("window \"Frase2\"", Game.Do("tap " + tutorial, "wait 0.1"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("scene 0", Game.Do("click " + tutorial, "wait 0.1"));
    }

    [Fact]
    public void AFourByThreeDisplayGetsAFieldOfViewOf67()
    {
        Game.Start(1024, 768);
        // 1024×768 (4:3) gives 67, while the default 16:9 size gives 60; the wait lets one frame
        // apply it.
        Assert.Contains("fieldOfView 67", Game.Do("wait 0.1"));
        Game.Start(1280, 720);
        Assert.Contains("fieldOfView 60", Game.Do("wait 0.1"));
    }
}
