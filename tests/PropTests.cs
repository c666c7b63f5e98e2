/*
 * Checks small scene props against a player bike: helicopter triggers, a slow-motion zone, a
 * camera toggle, rotating objects and two buttons. The constructor gives every test a Bike with a
 * Rigidbody and the Player tag to enter triggers with, and the float checks allow one decimal
 * place.
 */
using UnityEngine;
using Xunit;

public class PropTests : SceneTest
{
    public PropTests()
    {
        Run("add Rigidbody Bike", "tag Bike Player");
    }

    [Fact]
    public void HelicoptersAppearFlyAndDisappearAsThePlayerPasses()
    {
        // The helicopter's AudioSource starts disabled, and Heli and StillHeli start shown, so the
        // test can see each script change them.
        Run("add Helicopteractivater Trigger", "add AudioSource Trigger.helicopter", "set Trigger.helicopter.enabled false",
            "add Helicopterfalse Gone", "show Gone.Heli", "add flyupheli Lift", "show Lift.StillHeli", "wait 0.04");
        Run("enter Bike Trigger", "enter Bike Gone", "enter Bike Lift", "wait 2");
        Assert.True(Active("Trigger.helicopter"));
        Assert.True(Find("Trigger.helicopter").GetComponent<AudioSource>().enabled);
        Assert.Equal(-16.8f, Find("Trigger.helicopter").transform.position.z, 1);
        Assert.False(Active("Gone.Heli"));
        Assert.Equal(8.13f, Find("Lift.StillHeli").transform.position.y, 1);
        // By 4.1 s after entry the lifted helicopter and its trigger object are both hidden.
        Run("wait 2.1");
        Assert.False(Active("Lift.StillHeli") || Active("Lift"));
    }

    [Fact]
    public void SlowdownRunsTheSlowMotionCameraForItsTime()
    {
        Run("add slowdown Slow", "show Slow.rcccam", "wait 0.04", "enter Bike Slow");
        Assert.True(Active("Slow.Cam"));
        Assert.False(Active("Slow.rcccam"));
        Assert.Equal(0.2f, Time.timeScale);
        // Slow motion ends between 5.9 and 6.1 s after entry.
        Run("wait 5.9");
        Assert.True(Active("Slow.Cam"));
        Run("wait 0.2");
        Assert.False(Active("Slow.Cam"));
        Assert.True(Active("Slow.rcccam"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CameraChangeTogglesTheOrbitAndFollowCameras()
    {
        Run("add camerachange Switch", "add RCC_Camera Switch.RCCCam", "add RCC_CameraOrbit Switch.RCCCam", "set Switch.RCCCam.enabled false", "click Switch change");
        Assert.False(Find("Switch.RCCCam").GetComponent<RCC_CameraOrbit>().enabled);
        Assert.True(Find("Switch.RCCCam").GetComponent<RCC_Camera>().enabled);
        // The second click swaps them back, so each click flips both components rather than
        // setting one fixed state.
        Run("click Switch change");
        Assert.True(Find("Switch.RCCCam").GetComponent<RCC_CameraOrbit>().enabled);
        Assert.False(Find("Switch.RCCCam").GetComponent<RCC_Camera>().enabled);
    }

    [Fact]
    public void RotatorsTurnTheirObjects()
    {
        Run("add rotate4cross Cross", "add rotatewhip Whip", "add rotatelamba Lamba", "add rotatearound Orbit", "add MenuCarRotating Car");
        Find("Orbit").transform.position = new Vector3(10, 0, 0);
        Run("wait 3");
        // Over 3 s, 450 degrees is 150 a second about y, 180 is 60 about x and 300 is 100 about z;
        // (10, 0, 0) to (0, 0, -10) matches a quarter turn about the vertical axis through the
        // origin, 30 a second; the car turns about 25 a second.
        Assert.Equal(450, Find("Cross").transform.eulerAngles.y, 1);
        Assert.Equal(180, Find("Whip").transform.eulerAngles.x, 1);
        Assert.Equal(300, Find("Lamba").transform.eulerAngles.z, 1);
        Assert.Equal(-10, Find("Orbit").transform.position.z, 1);
        Assert.Equal(0, Find("Orbit").transform.position.x, 1);
        Assert.InRange(Find("Car").transform.eulerAngles.y, 73, 76);
    }

    [Fact]
    public void PanelSwapAndLoadLevelButtons()
    {
        Run("add activenextorprevlevel Page", "show Page.thisgameobject", "click Page NextorPrevLevel");
        Assert.True(Active("Page.nextorprev"));
        Assert.False(Active("Page.thisgameobject"));
        Run("add loadlevel Home", "click Home load");
        Assert.Equal(0, Engine.loadedScene);
    }
}
