/*
 * Plays each of the ten story levels from launch to "Level Complete" through typed lines, then
 * checks level passing, the vlog countdown and the level timer text. Each test calls
 * GameScene.Launch with a zero-based level index and a character count, so index 0 is level 1. It
 * then strings touches, sends, presses and waits through Play. Assertions read the text returned
 * by "look" for prompt, camera, timer and level number, and use Shown and Find for what is active
 * in the scene.
 */
using UnityEngine;
using Xunit;
using static Game;

public class LevelTests
{
    [Fact]
    public void Level1_NoahTalksThenCameraKitchenTableAndTheLevelPasses()
    {
        // Level index 0 is level 1. Noah's Animator must have Waving set within five seconds of
        // launch.
        GameScene.Launch(0, 0);
        Play("wait 5");
        Assert.True(Find("Noah").GetComponent<Animator>().GetBool("Waving"));
        // The nine-second wait after FinishPoint covers the scene. By its end Noah's canvas is
        // hidden and the camera prompt shows.
        string look = Play("touch FinishPoint", "wait 9", "look");
        Assert.Contains("prompt: Go Find Your Camera", look);
        Assert.False(Shown("NoahCanvas"));
        Assert.True(Shown("FinishPoint1"));
        Assert.Contains("prompt: Go To the Kitchen and set the Camera", Play("touch FinishPoint1", "look"));
        Assert.True(Shown("KitchenModel"));
        Play("touch FinishPoint2", "touch FinishPoint3");
        Assert.Contains("camera: Switch 4", Play("look"));
        // Level Complete shows 2 seconds after FinishPoint3. Three seconds later the look reports
        // levelno 1, so the next level has loaded in the same run. Four more seconds bring up
        // FinishPoint4, the point level 2 starts from.
        Assert.Contains("prompt: Level Complete", Play("wait 2", "look"));
        Assert.Contains("levelno 1", Play("wait 3", "look"));
        Play("wait 4");
        Assert.True(Shown("FinishPoint4"));
    }

    [Fact]
    public void Level2_Upload_PickTheCamera_DriveToFinishPoint6()
    {
        GameScene.Launch(1, 0);
        // Touching FinishPoint4 swaps in a dummy model, hiding the hero model and the controls
        // while the upload prompt shows.
        Assert.Contains("prompt: Click the Upload Button to Upload Video", Play("wait 5", "touch FinishPoint4", "look"));
        Assert.True(Shown("Level2PlayerDummyModel") && !Shown("HeroModel") && !Shown("Controls"));
        // Four seconds later the video panel replaces the dummy. Sending Upload and waiting 4
        // seconds fills the upload bar to 1 and brings back the hero and FinishPoint5.
        Play("wait 4");
        Assert.True(Shown("VideoPanel") && !Shown("Level2PlayerDummyModel"));
        Assert.Contains("prompt: Go Pick Your Camera", Play("send Hero Upload", "wait 4", "look"));
        Assert.Equal(1f, Hero<PlayerCollisionOtherObjects>().FillerImage.fillAmount);
        Assert.True(!Shown("VideoPanel") && Shown("HeroModel") && Shown("FinishPoint5"));
        Assert.Contains("prompt: Go Find Your Car", Play("touch FinishPoint5", "look"));
        Play("touch Vehicle", "send Hero OnVehicle");
        Assert.True(Shown("FinishPoint6"));
        Assert.Contains("prompt: Level Complete", Play("touch FinishPoint6", "look"));
    }

    [Fact]
    public void Level3_ClubTalk_SetTheCamera_StageDance_PickTheCamera()
    {
        GameScene.Launch(2, 0);
        // The nine-second wait after FinishPoint7 covers the club talk that comes before the
        // set-camera prompt.
        Assert.Contains("prompt: Set Your Camera", Play("wait 1", "touch FinishPoint7", "wait 9", "look"));
        Assert.Contains("prompt: Go To the Stage", Play("touch FinishPoint8", "look"));
        Play("touch FinishPoint9", "wait 1");
        Assert.True(Shown("DanceButton1") && Shown("RecImage0"));
        // Before the dance, Noah must stand exactly on Level3SpawnPosition1.
        Assert.Equal(Find("Level3SpawnPosition1").transform.position, Find("Noah").transform.position);
        // One Level3First send starts DanceAnimation1 on both Lily and the hero. The pick prompt
        // follows 12 seconds later.
        string look = Play("send Hero Level3First", "look");
        Assert.Contains("Lily plays DanceAnimation1", look);
        Assert.Contains("Hero plays DanceAnimation1", look);
        Assert.Contains("prompt: Pick Your Camera", Play("wait 12", "look"));
        Assert.Contains("prompt: Level Complete", Play("touch FinishPoint10", "look"));
    }

    [Fact]
    public void Level4_DriveVehicle1_GoInside_PlaceTheCamera_Upload()
    {
        GameScene.Launch(3, 0);
        // The driving levels start the same way: touch the named vehicle, send OnVehicle, then
        // touch the first finish point.
        Play("wait 1", "touch vehicle1", "send Hero OnVehicle");
        Assert.Contains("prompt: Go inside the House", Play("touch FinishPoint11_0", "look"));
        Assert.Contains("prompt: Upload the Video", Play("touch FinishPoint11", "look"));
        Assert.True(Shown("CameraPosition5Model"));
        // This is the upload sequence several levels share: touch the upload point, wait 4, send
        // Upload, wait 4. A filler image at 1 shows the upload ran to its end.
        Assert.Contains("prompt: Level Complete", Play("touch FinishPoint12", "wait 4", "send Hero Upload", "wait 4", "look"));
        Assert.Equal(1f, Hero<PlayerCollisionOtherObjects>().FillerImage.fillAmount);
    }

    [Fact]
    public void Level5_SetTheCamera_ExerciseMat_TwoButtons_Upload()
    {
        GameScene.Launch(4, 0);
        Assert.Contains("prompt: Set the Camera", Play("wait 1", "touch FinishPoint13", "look"));
        Assert.Contains("prompt: Go to Exercise Mat", Play("touch FinishPoint14", "look"));
        // Within a second of FinishPoint15, camera Switch 5 is in use and the first exercise
        // button shows.
        Assert.Contains("camera: Switch 5", Play("touch FinishPoint15", "wait 1", "look"));
        Assert.True(Shown("ExerciseButton1"));
        Assert.Contains("Hero plays ExerciseAnimation1", Play("send Hero Level5First", "look"));
        // Three seconds after the first exercise, the second button replaces the first. The send
        // is spelled level5Second with a lowercase l, and the test uses it as written.
        Play("wait 3");
        Assert.True(Shown("ExerciseButton2") && !Shown("ExerciseButton1"));
        Assert.Contains("Hero plays ExerciseAnimation2", Play("send Hero level5Second", "look"));
        Assert.Contains("prompt: Upload Your Video", Play("wait 3", "look"));
        Assert.Contains("prompt: Level Complete", Play("touch FinishPoint16", "wait 4", "send Hero Upload", "wait 4", "look"));
        Assert.Equal(1f, Hero<PlayerCollisionOtherObjects>().FillerImage.fillAmount);
    }

    [Fact]
    public void Level6_DriveVehicle2_LilyFollows_40sVlog_GoHome()
    {
        GameScene.Launch(5, 0);
        Play("wait 1", "touch vehicle2", "send Hero OnVehicle");
        Assert.Contains("prompt: Use Your Camera To make Vlog For 40 Second", Play("touch FinishPoint17", "look"));
        // At FinishPoint17, Lily's AIfriendC follows the hero and the Cfpp controls are shown, so
        // Fire1 can start the 40-second vlog.
        Assert.True(Find("LilyLevel6Model").GetComponent<AIfriendC>().allowFollowing && Shown("Cfpp"));
        Assert.Contains("timer: 00:40", Play("press Fire1", "look"));
        // After 41 seconds the countdown has run out. The home prompt shows, TimerText is hidden
        // and FinishPoint18 appears.
        Assert.Contains("prompt: Go to the Home", Play("wait 41", "look"));
        Assert.True(Shown("FinishPoint18") && !Shown("TimerText"));
        Assert.Contains("prompt: Level Complete", Play("touch FinishPoint18", "look"));
    }

    [Fact]
    public void Level7_CameraOutside_10sSkatingRecording_PickTheCamera()
    {
        GameScene.Launch(6, 0);
        Play("wait 1");
        // Level 7 places Noah exactly on Level7SpawnPosition within a second of launch.
        Assert.Equal(Find("Level7SpawnPosition").transform.position, Find("Noah").transform.position);
        Assert.Contains("prompt: Set the Camera Outside Your House", Play("touch FinishPoint19", "look"));
        Play("touch FinishPoint20", "wait 1");
        // During the ten-second recording, the dummy replaces Noah, the hero model and controls
        // are hidden, and camera Switch 4 is used. All of this is reversed once the pick prompt
        // shows.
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
        // Clearing the hero's Animator state means the check below proves TalkAnimation was set
        // again within the next 2 seconds, not left over from earlier.
        Find("Hero").GetComponent<Animator>().state = null;
        Play("wait 2");
        Assert.True(Shown("HeroCanvas"));
        Assert.Equal("TalkAnimation", Find("Hero").GetComponent<Animator>().state);
        Assert.Contains("prompt: Go Find Your Camera", Play("wait 2", "look"));
        Assert.True(Find("Jayden2").GetComponent<AIfriendC>().allowFollowing && Shown("ClubInside"));

        // Jayden2 copies the hero's exercise: after the hero's second exercise send, his Animator
        // state is ExerciseAnimation2.
        Play("touch FinishPoint25", "wait 1", "send Hero Level5First", "wait 3", "send Hero level5Second");
        Assert.Equal("ExerciseAnimation2", Find("Jayden2").GetComponent<Animator>().state);
        Assert.Contains("prompt: Level Complete", Play("wait 3", "look"));
    }

    [Fact]
    public void Level9_DriveVehicle3_JaydenFollowsToTheClub_30sVlog()
    {
        GameScene.Launch(8, 0);
        Play("wait 1", "touch Vehicle3", "send Hero OnVehicle");
        Assert.Contains("prompt: Go to the Club", Play("touch FinishPoint26", "look"));
        // Jayden3 follows from FinishPoint26. At FinishPoint27, JaydenLevel9Model takes his place.
        Assert.True(Find("Jayden3").GetComponent<AIfriendC>().allowFollowing && Shown("NoahLevel9Model"));
        Assert.Contains("prompt: Use Your Camera To make Vlog For 30 Second", Play("touch FinishPoint27", "look"));
        Assert.True(Shown("JaydenLevel9Model") && !Shown("Jayden3"));
        // The 30-second vlog ends the level 31 seconds after Fire1.
        Assert.Contains("prompt: Level Complete", Play("press Fire1", "wait 31", "look"));
    }

    [Fact]
    public void Level10_DriveVehicle4_GoHome_Upload_Fireworks()
    {
        GameScene.Launch(9, 0);
        Play("wait 1", "touch Vehicle4", "send Hero OnVehicle");
        Assert.Contains("prompt: Go to Your House and upload the Video", Play("touch FinishPoint28", "look"));
        // Level 10 ends with the upload sequence, then fireworks with the controls hidden, then
        // Level Complete 5 seconds later.
        Play("touch FinishPoint29", "wait 4", "send Hero Upload", "wait 4");
        Assert.Equal(1f, Hero<PlayerCollisionOtherObjects>().FillerImage.fillAmount);
        Assert.True(Shown("FireWorks") && !Shown("Controls"));
        Assert.Contains("prompt: Level Complete", Play("wait 5", "look"));
    }

    [Fact]
    public void PassedLevel_LoadsTheNext_AfterLevel10ComesFreePlay()
    {
        GameScene.Launch(9, 0);
        // Sending targetKilled Hero passes the level directly. At 2.9 seconds the look still shows
        // levelno 9, and at 3.9 it shows 10, so the reload lands between those times.
        Play("send QuestManager targetKilled Hero");
        Assert.Contains("levelno 9", Play("wait 2.9", "look"));
        string look = Play("wait 1", "look");
        Assert.Contains("levelno 10", look);
        // At levelno 10, which is free play, another kill brings no Level Complete.
        Assert.DoesNotContain("Level Complete", Play("send QuestManager targetKilled Hero", "wait 4", "look"));
    }

    [Fact]
    public void VlogCountdown_RunsOnlyInSelfieMode_ShownAsMinutesAndSeconds()
    {
        GameScene.Launch(8, 0);
        Play("wait 3");
        Assert.Equal(30f, Hero<PlayerCollisionOtherObjects>().Timeleft);
        // Fire1 plus 10 seconds takes the timer from 30 to 20. Fire2 leaves selfie mode, 5 seconds
        // pass, and Fire1 re-enters it. The timer still reads 00:20, so the countdown paused while
        // selfie mode was off.
        Play("press Fire1", "wait 10");
        Assert.Contains("timer: 00:20", Play("look"));
        Play("press Fire2", "wait 5", "press Fire1");
        Assert.Contains("timer: 00:20", Play("look"));
    }

    [Fact]
    public void VlogCountdown_FinishesOnce()
    {
        GameScene.Launch(5, 0);
        // Fire1 plus 41 seconds runs level 6's 40-second vlog out. Pressing Fire1 again enters
        // selfie view, but the timer stays at 00:00 and does not restart.
        Play("wait 1", "press Fire1", "wait 41");
        Assert.True(Shown("FinishPoint18"));
        string look = Play("press Fire1", "wait 2", "look");
        Assert.Contains("camera: Switch 1, field of view 75", look);
        Assert.Contains("timer: 00:00", look);
    }

    [Fact]
    public void UpdateLevelTimer_CarriesARoundedUp60Seconds()
    {
        GameScene.Launch(0, 0);
        var timer = Hero<PlayerCollisionOtherObjects>().TimerText;
        // 119.6 rounds to 120 seconds, which must carry into the minutes as 02:00 rather than show
        // 01:60. 75.4 rounds to 75, shown as 01:15.
        Play("send Hero UpdateLevelTimer 119.6");
        Assert.Equal("02:00", timer.text);
        Play("send Hero UpdateLevelTimer 75.4");
        Assert.Equal("01:15", timer.text);
    }
}
