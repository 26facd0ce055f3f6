using UnityEngine;
using Xunit;
using static Game;

public class PlayerTests
{
    [Fact]
    public void Car_EnterButtonNearCarNotInSelfieMode_GetInShowsDestination_GetOutBringsModelBack()
    {
        GameScene.Launch(3, 0);
        Play("wait 1", "press Fire1", "touch vehicle1");
        Assert.False(Shown("EnterVehicle"));
        Play("wait 3", "press Fire2", "wait 3", "touch vehicle1");
        Assert.True(Shown("EnterVehicle"));
        Play("leave vehicle1");
        Assert.False(Shown("EnterVehicle"));

        Play("touch vehicle1", "send Hero OnVehicle");
        Assert.True(Shown("FinishPoint11_0") && Find("FinishPoint11_0").GetComponent<MapMarker>().isActive);
        Assert.True(Shown("ExitVehicle") && !Shown("Player") && !Shown("EnterVehicle"));
        Assert.Same(Find("vehicle1").transform, Find("Hero").transform.parent);
        Assert.Same(Find("vehicle1").transform, Find("Main Camera").GetComponent<VehicleCamera>().target);

        Play("send Hero OffVehicle");
        Assert.True(Shown("Player") && !Shown("ExitVehicle"));
        Assert.Null(Find("Hero").transform.parent);
        Assert.Same(Find("Hero").transform, Find("Main Camera").GetComponent<VehicleCamera>().target);
    }
}
