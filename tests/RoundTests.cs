using UnityEngine;
using Xunit;

public class RoundTests
{
    [Fact]
    public void TappingABallOfTheWordsColourScoresTen()
    {
        Game.Play("Infinite");
        Game.TapBall(Game.Target);
        Assert.Contains("\"score: 10\"", Game.Do("wait 0.1"));
    }

    [Fact]
    public void RetryAfterALostRoundReloadsAClearRound()
    {
        Game.Play("Infinite");
        for (int i = 0; i < 3; i++) Game.TapBall(Game.Bomb);
        var lost = Game.Do("wait 0.1");
        Assert.Contains("finish", lost);
        Assert.Equal(0f, Time.timeScale);
        Game.Do("tap " + Game.At(Game.Find("tasto(Clone)")), "wait 0.1");
        Assert.False(colore_sfera.perd2);
        Assert.Contains("\"score: 0\"", Game.Do("wait 0.6"));
        Assert.Null(Game.Find("tasto(Clone)"));
    }
}
