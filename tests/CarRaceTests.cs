/*
 * Checks the car-race scene: MenuManager fields carry the chosen car and stage, and GameManager
 * runs a timed start, slows time on pause with one ad, and loads scenes after delays for Next,
 * Restart and MainMenu. Paired waits pin each timed event between two moments.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using Xunit;

public class CarRaceTests : SceneTest
{
    /// <summary>
    /// Sets the selection before GameManager is added, and shows Stage1 so the race can be seen
    /// hiding it.
    /// </summary>
    void CarRace(int car, int stage)
    {
        Run("add MenuManager Menu", "set Menu.CheckCarSelection " + car, "set Menu.CheckStage " + stage, "add GameManager Cars", "show Cars.Stage1", "wait 0.04");
    }

    [Fact]
    public void CarRaceRunsTheStartSequenceWithTheChosenCarAndStage()
    {
        // Banner2 is put up first so the test can see the race swap it for Banner1.
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(300, 250), admob.AdPosition.TOP_LEFT, 0, "Banner2");
        CarRace(2, 4);
        Assert.True(Active("Cars.Car2") && Active("Cars.NitroButton") && Active("Cars.Stage4") && Active("Cars.StartUpLights") && Active("Cars.StartUpCamera"));
        Assert.False(Active("Cars.Car1") || Active("Cars.Stage1") || Active("Cars.GamePanal") || Active("Cars.MainCamera"));
        Assert.False(Banner("Banner2"));
        Assert.True(Banner("Banner1"));
        // From the 0.04 s start, the camera switches between 2.94 and 3.14 s, the game panel
        // appears between 6.34 and 6.64 s, and the start lights go between 32.84 and 33.24 s.
        Run("wait 2.9");
        Assert.True(Active("Cars.StartUpCamera"));
        Run("wait 0.2");
        Assert.True(Active("Cars.MainCamera"));
        Assert.False(Active("Cars.StartUpCamera"));
        Run("wait 3.2");
        Assert.False(Active("Cars.GamePanal"));
        Run("wait 0.3");
        Assert.True(Active("Cars.GamePanal"));
        Run("wait 26.2");
        Assert.True(Active("Cars.StartUpLights"));
        Run("wait 0.4");
        Assert.False(Active("Cars.StartUpLights"));
    }

    [Fact]
    public void CarRacePauseSlowsASecondLaterWithOneAdAndResumes()
    {
        CarRace(3, 1);
        Run("click Cars Pause", "wait 0.9");
        Assert.True(Active("Cars.PausePanal"));
        Assert.Equal(1, Time.timeScale);
        // Time slows between 0.9 and 1.1 s after the click.
        Run("wait 0.2");
        Assert.Equal(0.02f, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(1, Printed("Unity Ads: video ad shown"));
        Assert.Equal(0, Printed("AppLovin: interstitial shown") + Printed("Heyzap: interstitial shown"));
        Run("click Cars Resume");
        Assert.True(Active("Cars.GamePanal"));
        Assert.False(Active("Cars.PausePanal"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        // Resuming before that delay ends must leave time and sound at full, so the pending
        // slowdown may not land later.
        Run("click Cars Pause", "wait 0.5", "click Cars Resume", "wait 1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
    }

    [Fact]
    public void CarRaceNextRestartAndMainMenuLoadTheirScenesAfterTheirDelays()
    {
        CarRace(1, 7);
        Assert.False(Active("Cars.NitroButton"));
        // CheckStage moves from 7 to 8 at once, but scene 2 loads only between 1.8 and 2.1 s after
        // Next.
        Run("click Cars watchvideo", "click Cars Next", "wait 1.8");
        Assert.True(UnityStandardAssets.Utility.GameManager.watched);
        Assert.Equal(8, MenuManager.CheckStage);
        Assert.Equal(0, Engine.loadedScene);
        Run("wait 0.3");
        Assert.Equal(2, Engine.loadedScene);
        CarRace(1, 8);
        Run("click Cars Pause", "click Cars Restart", "wait 2.1");
        Assert.Equal(8, MenuManager.CheckStage);
        Assert.Equal(2, Engine.loadedScene);
        CarRace(1, 8);
        Run("click Cars Pause", "wait 0.5", "click Cars MainMenu", "wait 1.1");
        Assert.Equal(1, Engine.loadedScene);
    }

    [Fact]
    public void PlayGamesClientIsTheDummyInTheEditorAndNativeOnDevices()
    {
        // The SceneTest constructor resets isEditor to true, so the first call sees the editor.
        Assert.IsType<DummyClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient(new PlayGamesClientConfiguration()));
        Application.isEditor = false;
        Assert.IsType<GooglePlayGames.Native.NativeClient>(PlayGamesClientFactory.GetPlatformPlayGamesClient(new PlayGamesClientConfiguration()));
    }
}
