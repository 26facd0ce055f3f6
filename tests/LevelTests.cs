using UnityEngine;
using Xunit;
using static Game;

public class LevelTests
{
    [Fact]
    public void Level1_NoahTalksThenCameraKitchenTableAndTheLevelPasses()
    {
        GameScene.Launch(0, 0);
        Play("wait 5");
        Assert.True(Find("Noah").GetComponent<Animator>().GetBool("Waving"));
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

    [Fact]
    public void Level7_CameraOutside_10sSkatingRecording_PickTheCamera()
    {
        GameScene.Launch(6, 0);
        Play("wait 1");
        Assert.Equal(Find("Level7SpawnPosition").transform.position, Find("Noah").transform.position);
        Assert.Contains("prompt: Set the Camera Outside Your House", Play("touch FinishPoint19", "look"));
        Play("touch FinishPoint20", "wait 1");
        Assert.True(Shown("NoahDummyModel") && !Shown("Noah") && !Shown("HeroModel") && !Shown("Controls"));
        Assert.Contains("camera: Switch 4", Play("look"));
        Assert.Contains("prompt: Pick Your Camera", Play("wait 10", "look"));
        Assert.True(Shown("Noah") && Shown("HeroModel") && Shown("Controls") && !Shown("NoahDummyModel"));
        Assert.Contains("prompt: Level Complete", Play("touch FinishPoint21", "look"));
    }

    [Fact]
    public void Level8_Upload_MeetJaydenAtTheClub_Talk_Exercise_LevelPassed()
    {
        GameScene.Launch(7, 0);
        Play("wait 1", "touch FinishPoint22", "touch FinishPoint23", "wait 4", "send Hero Upload");
        Assert.Contains("prompt: Meet With Your Friend", Play("wait 4", "look"));
        Assert.Equal(Find("Level8SpawnPosition").transform.position, Find("Jayden2").transform.position);

        Play("touch FinishPoint24", "wait 5");
        Find("Hero").GetComponent<Animator>().state = null;
        Play("wait 2");
        Assert.True(Shown("HeroCanvas"));
        Assert.Equal("TalkAnimation", Find("Hero").GetComponent<Animator>().state);
        Assert.Contains("prompt: Go Find Your Camera", Play("wait 2", "look"));
        Assert.True(Find("Jayden2").GetComponent<AIfriendC>().allowFollowing && Shown("ClubInside"));

        Play("touch FinishPoint25", "wait 1", "send Hero Level5First", "wait 3", "send Hero level5Second");
        Assert.Equal("ExerciseAnimation2", Find("Jayden2").GetComponent<Animator>().state);
        Assert.Contains("prompt: Level Complete", Play("wait 3", "look"));
    }
}
