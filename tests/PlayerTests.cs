/*
 * Checks car entry and exit, the selfie camera and its photos, character choice and sprint, each
 * test starting from its own Launch. Selfie buttons lock for 2 seconds after each press, so the
 * tests wait at least that long between presses they expect to work.
 */
using System.IO;
using UnityEngine;
using Xunit;
using static Game;

public class PlayerTests
{
    [Fact]
    public void Car_EnterButtonNearCarNotInSelfieMode_GetInShowsDestination_GetOutBringsModelBack()
    {
        GameScene.Launch(3, 0);
        // In selfie mode, touching vehicle1 shows no enter button. Once Fire2 ends selfie mode the
        // button appears, and leaving the vehicle hides it.
        Play("wait 1", "press Fire1", "touch vehicle1");
        Assert.False(Shown("EnterVehicle"));
        Play("wait 3", "press Fire2", "wait 3", "touch vehicle1");
        Assert.True(Shown("EnterVehicle"));
        Play("leave vehicle1");
        Assert.False(Shown("EnterVehicle"));

        Play("touch vehicle1", "send Hero OnVehicle");
        // Getting in parents the hero to vehicle1, points VehicleCamera at the vehicle and
        // activates the FinishPoint11_0 marker. OffVehicle unparents the hero and points the
        // camera back at it.
        Assert.True(Shown("FinishPoint11_0") && Find("FinishPoint11_0").GetComponent<MapMarker>().isActive);
        Assert.True(Shown("ExitVehicle") && !Shown("Player") && !Shown("EnterVehicle"));
        Assert.Same(Find("vehicle1").transform, Find("Hero").transform.parent);
        Assert.Same(Find("vehicle1").transform, Find("Main Camera").GetComponent<VehicleCamera>().target);

        Play("send Hero OffVehicle");
        Assert.True(Shown("Player") && !Shown("ExitVehicle"));
        Assert.Null(Find("Hero").transform.parent);
        Assert.Same(Find("Hero").transform, Find("Main Camera").GetComponent<VehicleCamera>().target);
    }

    [Fact]
    public void Selfie_Fire1On_Fire2Off_Fire3TakesAPhoto()
    {
        GameScene.Launch(0, 0);
        // Fire1 switches to camera 1 at field of view 75, shows the timer and recording image, and
        // turns on IK. Fire2 two seconds later returns to camera 0 at field of view 50.
        Assert.Contains("camera: Switch 1, field of view 75", Play("press Fire1", "look"));
        Assert.True(Shown("TimerText") && Shown("RecImage0") && Find("Player").GetComponent<Ikscript>().ikActive);
        Assert.True(Find("Cfpp").GetComponent<TouchController>().touchZones[1].shown);
        Assert.Contains("camera: Switch 0, field of view 50", Play("wait 2", "press Fire2", "look"));
        Assert.False(Shown("TimerText") || Shown("RecImage0"));

        // Old photos are deleted first, so the Exists checks only see files this run wrote,
        // numbered 1 then 2.
        File.Delete("Selfi_1.png");
        File.Delete("Selfi_2.png");
        Play("wait 2", "press Fire3", "wait 0.5");
        // Half a second after Fire3, the joystick, minimap and Cfpp are hidden and one ClickPic
        // sound has played. The joystick and minimap are back by 2 seconds.
        Assert.False(Shown("Joystick") || Shown("MiniMap") || Shown("Cfpp"));
        Assert.Equal("ClickPic", Assert.Single(Hero<AudioSource>().played).name);
        Assert.True(File.Exists("Selfi_1.png"));
        Play("wait 1.5");
        Assert.True(Shown("Joystick") && Shown("MiniMap"));
        Play("press Fire3", "wait 0.5");
        Assert.True(File.Exists("Selfi_2.png"));
    }

    [Fact]
    public void Selfie_EachButtonLocksTheButtonsFor2Seconds()
    {
        GameScene.Launch(0, 0);
        // Fire2 one second after Fire1 is ignored. At two seconds it works.
        Play("press Fire1", "wait 1", "press Fire2");
        Assert.True(Hero<TakeSelfi>().SelfiMode);
        Play("wait 1", "press Fire2");
        Assert.False(Hero<TakeSelfi>().SelfiMode);
    }

    [Fact]
    public void CharacterChoice_CountShowsOneModelAndBindsTheHerosAttackAndAnimation()
    {
        GameScene.Launch(0, 1);
        var second = Find("SecondPlayer");
        Assert.True(Shown("SecondPlayer") && !Shown("FirstPlayer") && !Shown("ThirdPlayer"));
        Assert.Same(second, Hero<AttackTriggerC>().mainModel);
        Assert.Same(second.GetComponent<Animator>(), Hero<PlayerMecanimAnimationC>().animator);
        Assert.Same(second.GetComponent<Animator>(), Hero<AxeAttack>().anim);
    }

    [Fact]
    public void CharacterChoice_ACountOutside0To2KeepsTheCurrentModel()
    {
        GameScene.Launch(0, 2);
        // Count 3 is outside 0 to 2, so the third model chosen at launch stays shown and bound to
        // AttackTriggerC.
        Hero<PlayerOn>().Count = 3;
        Play("wait 1");
        Assert.True(Shown("ThirdPlayer") && !Shown("FirstPlayer") && !Shown("SecondPlayer"));
        Assert.Same(Find("ThirdPlayer"), Hero<AttackTriggerC>().mainModel);
    }

    [Fact]
    public void Sprint_OnAndOff()
    {
        GameScene.Launch(0, 0);
        Play("send Hero OnSprint");
        Assert.True(Hero<Sprint>().SprintOnOff);
        // Turning sprint on sets the joystick's x speed to 80.
        Assert.Equal(80f, Find("Joystick").GetComponent<EasyJoystick>().speed.x);
        Play("send Hero OffSprint");
        Assert.False(Hero<Sprint>().SprintOnOff);
    }
}
