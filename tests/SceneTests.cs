/*
 * Checks scene-wide behaviour: the intro video, how notices and controls are shown and hidden,
 * particle reveals, the scenery for each level index, and free-play enemy spawns. Each test
 * launches a level, plays lines and reads the active state of named objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

public class SceneTests
{
    [Fact]
    public void Intro_PlaysOnTheFirstLaunch_TheReloadAfterAPassedLevelSkipsIt()
    {
        GameScene.Launch(0, 0);
        // The intro video hides the main canvas and camera for up to 6 seconds. The reload 3.1
        // seconds after a passed level shows them at once, with no video.
        Assert.True(Shown("Video") && !Shown("mainCanvas") && !Shown("Main Camera"));
        Play("wait 6");
        Assert.True(Shown("mainCanvas") && Shown("Main Camera") && !Shown("Video"));

        Play("send QuestManager targetKilled Hero", "wait 3.1");
        Assert.Contains("levelno 1", Play("look"));
        Assert.True(Shown("mainCanvas") && Shown("Main Camera") && !Shown("Video") && !Shown("PlayVideo"));
    }

    [Fact]
    public void Notices_EachPromptHidesItself_ControlsOffDuringScenesAndBackAfter()
    {
        GameScene.Launch(0, 0);
        // Touching FinishPoint hides the controls for the 9-second scene. The notice then stays up
        // for 3 seconds.
        Play("wait 5", "touch FinishPoint");
        Assert.False(Shown("Controls"));
        Play("wait 9");
        Assert.True(Shown("Controls") && Shown("NotifyPanel"));
        Play("wait 3");
        Assert.False(Shown("NotifyPanel"));
    }

    [Fact]
    public void Notices_ANewerPromptGetsItsFull3Seconds()
    {
        GameScene.Launch(0, 0);
        // The table prompt comes 2 seconds after the one before it. At 2.5 seconds it still shows,
        // and by 3 it is hidden, so its own timer started over.
        Play("wait 5", "touch FinishPoint", "wait 9", "touch FinishPoint1", "wait 2", "touch FinishPoint2", "wait 2.5");
        Assert.Contains("prompt: Go To the Table", Play("look"));
        Play("wait 0.5");
        Assert.False(Shown("NotifyPanel"));
    }

    [Fact]
    public void Particles_RevealTheLevelsHiddenObjectsOneByOne_PastTheLastTheyJustVanish()
    {
        GameScene.Launch(3, 0);
        // Each touched particle hides itself and may reveal the next hidden object. After three
        // touches, nextactivate stays at 2.
        Play("touch Particle1");
        Assert.True(!Shown("Particle1") && Shown("Level3Object0") && !Shown("Level3Object1"));
        Play("touch Particle2", "touch Particle3");
        Assert.True(Shown("Level3Object1") && !Shown("Particle3"));
        Assert.Equal(2, Find("QuestManager").GetComponent<QuestManager>().nextactivate);
    }

    /// <summary>
    /// Each row gives a level index and whether Terrain, HouseInside and ClubInside are shown.
    /// Index 9 shows all three.
    /// </summary>
    [Theory]
    [InlineData(0, false, true, false)]
    [InlineData(2, false, false, true)]
    [InlineData(3, true, false, false)]
    [InlineData(6, true, true, false)]
    [InlineData(9, true, true, true)]
    public void Scenery_HouseInsideClubInsideOrTerrainPerLevel(int levelno, bool terrain, bool house, bool club)
    {
        GameScene.Launch(levelno, 0);
        Assert.Equal(new[] { terrain, house, club }, new[] { Shown("Terrain"), Shown("HouseInside"), Shown("ClubInside") });
    }

    [Fact]
    public void FreePlay_EachKilledTargetIsReplacedByAnEnemyAtASpawnPoint()
    {
        // Level index 10 is free play. One killed target yields exactly one clone, named Enemy1 or
        // Enemy2 and placed on SpawnPoint1, 2 or 3, and count is left false.
        GameScene.Launch(10, 0);
        Play("send QuestManager targetKilled Enemy1");
        var clone = Assert.Single(Engine.scene, g => g.name.EndsWith(" (Clone)"));
        Assert.Contains(clone.name, new[] { "Enemy1 (Clone)", "Enemy2 (Clone)" });
        Assert.Contains(clone.transform.position, Enumerable.Range(1, 3).Select(i => Find("SpawnPoint" + i).transform.position));
        Assert.False(Find("QuestManager").GetComponent<QuestManager>().count);
        Assert.DoesNotContain("Level Complete", Play("look"));
    }

    [Fact]
    public void FreePlay_OnAStoryLevelAKilledTargetSpawnsNothing()
    {
        GameScene.Launch(0, 0);
        // On level index 0, the same kill spawns no clone.
        Play("send QuestManager targetKilled Hero");
        Assert.DoesNotContain(Engine.scene, g => g.name.EndsWith(" (Clone)"));
    }
}
