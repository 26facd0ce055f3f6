using Xunit;
using static Game;

public class SceneTests
{
    [Fact]
    public void Intro_PlaysOnTheFirstLaunch_TheReloadAfterAPassedLevelSkipsIt()
    {
        GameScene.Launch(0, 0);
        Assert.True(Shown("Video") && !Shown("mainCanvas") && !Shown("Main Camera"));
        Play("wait 6");
        Assert.True(Shown("mainCanvas") && Shown("Main Camera") && !Shown("Video"));

        Play("send QuestManager targetKilled Hero", "wait 3.1");
        Assert.Contains("levelno 1", Play("look"));
        Assert.True(Shown("mainCanvas") && Shown("Main Camera") && !Shown("Video") && !Shown("PlayVideo"));
    }
}
