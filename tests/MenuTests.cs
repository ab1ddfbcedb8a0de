using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void TutorialPagesGoOnWithEachClick()
    {
        Game.Start();
        Assert.Contains("scene 1", Game.Do("click " + Game.Button("Tutorial"), "wait 0.5"));
        string tutorial = Game.At(Game.Find("Tutorial"));
        Assert.Contains("window \"Frase1\"", Game.Do("wait 0.1"));
        Assert.Equal(0f, Time.timeScale);
        Game.Do("click " + tutorial, "wait 0.5");
        Assert.Equal(1, Tutorial.flag);
        Assert.True(Time.time > 0.4f);
        Assert.Contains("window \"Frase2\"", Game.Do("tap " + tutorial, "wait 0.1"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("scene 0", Game.Do("click " + tutorial, "wait 0.1"));
    }

    [Fact]
    public void MultiplayerOpensGuiMultiWhoseButtonsLoadTheirScenes()
    {
        Game.Start();
        Game.Do("click " + Game.Button("Multiplayer"), "wait 0.1");
        Assert.Contains("scene 5", Game.Do("click " + Game.Button("MultiPlayer Challange \n Coming Soon"), "wait 0.1"));
        Assert.Contains("scene 0", Game.Do("click " + Game.Button("Menu"), "wait 0.1"));
        Game.Do("click " + Game.Button("Multiplayer"), "wait 0.1");
        Assert.Contains("scene 6 \"Live Flush\"", Game.Do("click " + Game.Button("MultiPlayer Live")));
    }
}
