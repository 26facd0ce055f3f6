using Xunit;
using static Game;

public class LevelTests
{
    [Fact]
    public void Level1_NoahTalksThenCameraKitchenTableAndTheLevelPasses()
    {
        GameScene.Launch(0, 0);
        Play("wait 5");
        Assert.True(Find("Noah").GetComponent<UnityEngine.Animator>().GetBool("Waving"));
        string look = Play("touch FinishPoint", "wait 9", "look");
        Assert.Contains("prompt: Go Find Your Camera", look);
        Assert.False(Shown("NoahCanvas"));
        Assert.True(Shown("FinishPoint1"));
        Assert.Contains("prompt: Go To the Kitchen and set the Camera", Play("touch FinishPoint1", "look"));
        Assert.True(Shown("KitchenModel"));
        Play("touch FinishPoint2", "touch FinishPoint3");
        Assert.Contains("camera: Switch 4", Play("look"));
        Assert.Contains("prompt: Level Complete", Play("wait 2", "look"));
        Assert.Contains("levelno 1", Play("wait 3", "look"));
        Play("wait 4");
        Assert.True(Shown("FinishPoint4"));
    }
}
