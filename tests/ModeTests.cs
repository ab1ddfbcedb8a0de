/*
 * Each case loads a mode, through Game.Play or a tap on its menu object, then advances frames with
 * wait and Until and reads the scripts' public fields and statics. Times are measured from each
 * script's own start mark (clock.t, casuality.tempo) rather than from zero, because the round
 * begins after Play's 0.6 s wait. With Random seeded to 7 in Game.Start, the draws these tests
 * watch repeat from run to run.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ModeTests
{
    [Fact]
    public void TheRoundClockStartsAtOneThirtyAndEndsTheRoundAt91Seconds()
    {
        Game.Play("Frenzy");
        var clock = Game.Find("countdown").GetComponent<countdown>();
        Assert.Contains("\"time: 1:30\"", Game.Do("wait 0.1"));
        // The display rounds the remaining time up: 30.5 s into 90 leaves 59.5, shown as "0:60",
        // and 89.5 s leaves 0.5, shown as "0:01".
        Assert.Contains("\"time: 0:60\"", Game.Until(clock.t + 30.5f));
        Assert.Contains("\"time: 0:01\"", Game.Until(clock.t + 89.5f));
        Game.Until(clock.t + 90.9f);
        Assert.False(colore_sfera.perd2);
        // The round is not lost at 90.9 s but is lost by 91.1 s.
        var screen = Game.Until(clock.t + 91.1f);
        Assert.True(colore_sfera.perd2);
        Assert.Contains("\"You lose\"", screen);
        // Retry is reached through the pause menu, and it clears both perd2 and the lose text.
        Game.Do("tap " + Game.At(Game.Find("Pausa")), "wait 0.1");
        Game.Press("Retry");
        Assert.DoesNotContain("You lose", Game.Do("wait 0.5"));
        Assert.False(colore_sfera.perd2);
    }

    [Fact]
    public void CrazyTintsItsWordInAnotherColourOnSomeRedrawsAndCyanComesUp()
    {
        Game.Play("Crazy");
        var word = Game.Find("scritta_colore");
        bool differs = false;
        var shown = new HashSet<string>();
        // Eight redraws 10 s apart check that the text follows scritta_colore_crazy.colore, that
        // at least one tint differs from its word, and that cyan appears as a word or a tint.
        for (int i = 0; i < 8; i++)
        {
            Game.Do("wait 10");
            string text = word.GetComponent<TextMesh>().text, tint = Name(word.GetComponent<Renderer>().material.color);
            Assert.Equal(scritta_colore_crazy.colore, text);
            differs |= text != tint;
            shown.Add(text);
            shown.Add(tint);
        }
        Assert.True(differs);
        Assert.Contains("cyan", shown);
    }

    /// <summary>
    /// Maps a tint back to its name by reading the static Color properties; First throws if the
    /// tint is none of these seven.
    /// </summary>
    static string Name(Color c) => new[] { "white", "red", "yellow", "blue", "green", "magenta", "cyan" }
        .First(n => (Color) typeof(Color).GetProperty(n).GetValue(null) == c);

    [Fact]
    public void CasualityDrawsOnceAt8SecondsNotAtTheStartAndFlipsOncePerWindow()
    {
        Game.Start();
        // Waiting only 0.02 s lets the test observe Casuality's starting state before any draw.
        Game.Do("tap " + Game.At(Game.Find("Crazy")), "wait 0.02");
        var casuality = Game.Find("Casuality").GetComponent<Casuality>();
        Assert.Equal(ScreenOrientation.LandscapeLeft, Screen.orientation);
        Assert.False(Casuality.allblack);
        Game.Until(casuality.tempo + 6.9f);
        Assert.True(casuality.flag);
        while (casuality.flag) Game.Do("wait 0.02");
        // Stepping in 0.02 s frames pins the moment flag clears to between 7 and 7.1 s after
        // tempo.
        Assert.InRange(Time.time - casuality.tempo, 7f, 7.1f);
        // Draw 2 turns every ball black; any other draw flips the screen to LandscapeRight.
        if (casuality.random == 2)
        {
            Game.Do("wait 0.02");
            Assert.All(Game.Balls, b => Assert.Equal("black", b.colore));
        }
        else Assert.Equal(ScreenOrientation.LandscapeRight, Screen.orientation);
        var flips = new Dictionary<float, int>();
        var last = Screen.orientation;
        while (Time.time - casuality.tempo < 48.5f)
        {
            Game.Do("wait 0.02");
            if (Screen.orientation == last) continue;
            last = Screen.orientation;
            // Flips are counted per passedtime value: each key must be a multiple of 8, and no key
            // may see two flips.
            flips[casuality.passedtime] = flips.GetValueOrDefault(casuality.passedtime) + 1;
        }
        Assert.NotEmpty(flips);
        Assert.All(flips, f => Assert.Equal(0f, f.Key % 8));
        Assert.All(flips.Values, n => Assert.Equal(1, n));
    }

    [Fact]
    public void LiveHasNoLifeIconsAndABombZeroesTheScore()
    {
        Game.Play("Live");
        Assert.DoesNotContain("life", Game.Do("wait 0.1"));
        Game.TapBall(b => !Game.Bomb(b));
        // After the first non-bomb tap, Points reads -20.
        Assert.Equal(-20, colore_sfera.Points);
        Game.TapBall(Game.Bomb);
        // In Live a bomb sets the score to 0 instead of ending the round.
        Assert.Contains("\"score: 0\"", Game.Do("wait 0.1"));
        Assert.False(colore_sfera.perd2);
    }

    [Fact]
    public void PointsRaiseTheLevelAndTheLevelsShortenTheWordAndColourTimers()
    {
        Game.Play("Infinite");
        var colourTimer = Game.Find("DifficultyChange").GetComponent<ColoreSferaCountDown>();
        foreach (var (points, level, word, colour) in new[] { (140, 0, 10, 3f), (150, 1, 5, 3f), (300, 2, 5, 2f),
            (450, 3, 3, 2f), (600, 4, 3, 1f), (750, 5, 2, 1f), (900, 6, 2, 1f), (1050, 6, 2, 1f) })
        {
            // Points are set directly, and one frame lets the level be recomputed. Levels rise
            // every 150 points (140 stays at 0, 150 gives 1) and stop at 6, so 1050 still gives 6.
            colore_sfera.Points = points;
            Game.Do("wait 0.02");
            Assert.Equal(level, DifficultyChange.difficolta);
            Assert.Equal(word, countdown_scritta.secondi);
            Assert.Equal(colour, colourTimer.tempoCambio);
        }
    }
}
