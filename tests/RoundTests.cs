/*
 * Each case plays a mode with Game.Play, taps balls chosen by Game.TapBall (a target, a bomb or
 * any ball), and reads Points, the PlayerPrefs records, Time.timeScale, static flags and the
 * screen text returned by Game.Do. Text and Colours take snapshots of a TextMesh and of the ball
 * colours. Fixed waits decide which taps count: a ball takes one tap per half second, and the
 * pause button ignores a tap that comes too soon.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests
{
    static string Text(string name) => Game.Find(name).GetComponent<TextMesh>().text;
    /// <summary>
    /// The ball colours are joined in object order, so two snapshots compare as one string.
    /// </summary>
    static string Colours => string.Join(" ", Game.Balls.Select(b => b.colore));

    [Fact]
    public void TappingABallOfTheWordsColourScoresTen()
    {
        Game.Play("Infinite");
        Game.TapBall(Game.Target);
        Assert.Contains("\"score: 10\"", Game.Do("wait 0.1"));
    }

    [Fact]
    public void AWrongTapCostsTwentyAndABallCountsOneTapEachHalfSecond()
    {
        Game.Play("Infinite");
        // A second tap 0.3 s after the first is ignored, and Points stays -20. A third tap 0.6 s
        // after the first counts, so Points changes, by how much depending on the ball's colour by
        // then.
        var ball = Game.TapBall(b => !Game.Target(b) && !Game.Bomb(b));
        Assert.Equal(-20, colore_sfera.Points);
        Game.Do("wait 0.3", "tap " + Game.At(ball.gameObject));
        Assert.Equal(-20, colore_sfera.Points);
        Game.Do("wait 0.3", "tap " + Game.At(ball.gameObject));
        Assert.NotEqual(-20, colore_sfera.Points);
    }

    [Fact]
    public void TheWordIsRedrawnWhenItsTimerRunsOutAndBallsRecolourOnTheColourTimer()
    {
        Game.Play("Infinite");
        string colours = Colours;
        // The colours hold at 3 s and have changed by 3.2 s, which matches the 3 s colour timer of
        // level 0.
        Game.Until(3f);
        Assert.Equal(colours, Colours);
        Game.Until(3.2f);
        Assert.NotEqual(colours, Colours);
        var words = new HashSet<string>();
        for (int i = 1; i < 4; i++)
        {
            // Windows are sampled at 1/9, 11/19 and 21/29 s: the word holds within each window,
            // and across the three windows at least two different words appear.
            Game.Until(10 * i - 9);
            string word = Text("scritta_colore");
            Game.Until(10 * i - 1);
            Assert.Equal(word, Text("scritta_colore"));
            words.Add(word);
        }
        Assert.True(words.Count > 1);
    }

    [Fact]
    public void EachBombTakesALifeIconAndTheThirdEndsTheRound()
    {
        Game.Play("Infinite");
        foreach (var life in new[] { "life3", "life2" })
        {
            Game.TapBall(Game.Bomb);
            Assert.DoesNotContain(life, Game.Do("wait 0.1"));
            Assert.False(colore_sfera.perd2);
        }
        Game.TapBall(Game.Bomb);
        var screen = Game.Do("wait 0.1");
        Assert.DoesNotContain("life1", screen);
        // The third bomb removes the last icon, shows the lose text, adds the tasto(Clone) retry
        // button, hides the word and stops time.
        Assert.Contains("finish at 640 288 white \"You lose\"", screen);
        Assert.Contains("tasto(Clone)", screen);
        Assert.DoesNotContain("scritta_colore", screen);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void RetryAfterALostRoundReloadsAClearRound()
    {
        Game.Play("Infinite");
        for (int i = 0; i < 3; i++) Game.TapBall(Game.Bomb);
        var lost = Game.Do("wait 0.1");
        Assert.Contains("finish", lost);
        Assert.Equal(0f, Time.timeScale);
        // Tapping the retry button reloads the round: perd2 clears, the score restarts at 0, and
        // the button is gone.
        Game.Do("tap " + Game.At(Game.Find("tasto(Clone)")), "wait 0.1");
        Assert.False(colore_sfera.perd2);
        Assert.Contains("\"score: 0\"", Game.Do("wait 0.6"));
        Assert.Null(Game.Find("tasto(Clone)"));
    }

    [Fact]
    public void TheBestIsPointsPlusTwentySavedOnlyWhenHigherUnderTheModesKey()
    {
        Game.Play("Frenzy");
        for (int i = 0; i < 5; i++) Game.TapBall(Game.Target);
        for (int i = 0; i < 3; i++) Game.TapBall(Game.Bomb);
        Game.Do("wait 0.1");
        // The saved best is Points plus 20, so the 10 stored here means Points stood at -10 when
        // the round ended. It is stored only under Frenzy's key.
        Assert.Equal(10, PlayerPrefs.GetInt("HScore_FRZ"));
        Assert.Equal(0, PlayerPrefs.GetInt("HScore_INF"));
        Assert.Contains("\"record: 10\"", Game.Do("click " + Game.At(Game.Find("tasto(Clone)")), "wait 0.6"));
        for (int i = 0; i < 3; i++) Game.TapBall(Game.Bomb);
        Game.Do("wait 0.1");
        // The second loss does not change the record, because a best is saved only when it is
        // higher.
        Assert.Equal(10, PlayerPrefs.GetInt("HScore_FRZ"));
    }

    [Fact]
    public void EscapeSavesTheRecordOfTheMode()
    {
        Game.Play("Infinite");
        Game.TapBall(Game.Target);
        Game.Do("key escape");
        // One target gives 10 points, plus 20, so Escape saves 30 under Infinite's key only.
        Assert.Equal(30, PlayerPrefs.GetInt("HScore_INF"));
        Assert.Equal(0, PlayerPrefs.GetInt("HScore_FRZ") + PlayerPrefs.GetInt("HScore_CRZ"));
    }

    [Fact]
    public void PauseStopsTimeAndItsResumeRetryAndMenuWork()
    {
        Game.Play("Infinite");
        string pause = Game.At(Game.Find("Pausa"));
        var screen = Game.Do("tap " + pause, "wait 0.1");
        Assert.Equal(0f, Time.timeScale);
        Assert.All(new[] { "Resume", "Retry", "Menu" }, b => Assert.Contains($"button \"{b}\"", screen));
        Game.Press("Resume");
        Assert.Equal(1f, Time.timeScale);
        var round = Game.Find("Pausa");
        // The 0.4 s waits keep the pause taps clear of the 0.3 s guard tested below.
        Game.Do("wait 0.4", "click " + pause, "wait 0.1");
        Game.Press("Retry");
        // The round object taken before Retry reads as false afterwards, so Retry destroyed it.
        Assert.False(round);
        Assert.Equal(1f, Time.timeScale);
        Game.Do("wait 0.4", "click " + pause, "wait 0.1");
        Assert.Contains("scene 0", Game.Press("Menu"));
    }

    [Fact]
    public void ThePauseButtonIgnoresASecondTapWithinThreeTenthsOfASecond()
    {
        Game.Play("Infinite");
        string pause = Game.At(Game.Find("Pausa"));
        Game.Do("tap " + pause, "wait 0.1");
        Game.Press("Resume");
        // A tap 0.22 s after Resume is ignored, while one 0.44 s after Resume pauses the game.
        Game.Do("wait 0.2", "tap " + pause, "wait 0.02");
        Assert.False(Pausa.paused);
        Game.Do("wait 0.2", "tap " + pause, "wait 0.02");
        Assert.True(Pausa.paused);
    }

    [Fact]
    public void ATapSetsTouchedAndTheFromSubToIdleTransitionClearsIt()
    {
        Game.Play("Infinite");
        var anim = Game.TapBall(b => true).GetComponent<Animator>();
        // A tap sets Touched, and within 0.1 s the animator's transition clears it.
        Assert.True(anim.GetBool("Touched"));
        Game.Do("wait 0.1");
        Assert.False(anim.GetBool("Touched"));
    }

    [Fact]
    public void HoveringPushesTheSphereWhileItIsNotUnderWater()
    {
        Game.Play("Infinite");
        var sphere = Game.Find("Sphere").GetComponent<Rigidbody>();
        var start = sphere.transform.position;
        float water = Game.Find("WaterGeneration").transform.position.y;
        foreach (var pusher in new[] { "Sphere_Force", "WaterSphereLauncher" })
            foreach (float y in new[] { start.y, water - 1f })
            {
                sphere.velocity = new Vector3();
                sphere.transform.position = new Vector3(start.x, y, 0f);
                // Moving to 0 0 first makes each hover a fresh entry. At the start height either
                // pusher sets an x velocity of 10, and 1 unit below the water it leaves 0.
                Game.Do("move 0 0", "move " + Game.At(Game.Find(pusher)));
                Assert.Equal(y == start.y ? 10f : 0f, sphere.velocity.x);
            }
    }

    [Fact]
    public void TheSplashAndTheBlockAreRemovedAfterTheirTempo()
    {
        Game.Play("Infinite");
        // The splash is shown at 2 s and gone by 2.1 s, when the block is shown; the block is gone
        // by 3.1 s.
        Assert.Contains("splash", Game.Until(2f));
        var screen = Game.Until(2.1f);
        Assert.DoesNotContain("splash", screen);
        Assert.Contains("block", screen);
        Assert.DoesNotContain("block", Game.Until(3.1f));
    }
}
