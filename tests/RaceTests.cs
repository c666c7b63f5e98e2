/*
 * Checks the race scene that levelmanagar builds and what happens around a ride: pause and resume,
 * Next, Restart and Home, checkpoints, the finish with its unlocks, coins, achievements and ad,
 * failing, the no-ads flag and continuing by video. The level and bike travel in
 * LevelSelection.levelnum and BikeSelectionScript.bikenum, set before Race or Finish builds the
 * scene.
 */
using UnityEngine;
using Xunit;

public class RaceTests : SceneTest
{
    [Fact]
    public void RaceShowsTheChosenStageAndBikeThenPausesAndResumes()
    {
        // Level 2 and bike 3 pick Stages[1] and bikes[2], one below each number.
        LevelSelection.levelnum = 2;
        BikeSelectionScript.bikenum = 3;
        Race();
        Assert.True(Active("Race.Stages[1]") && Active("Race.bikes[2]") && Active("Race.MainCamera") && Active("Race.control"));
        Assert.False(Active("Race.StartCamera") || Active("Race.Stages[0]") || Active("Race.bikes[0]"));
        // Race adds the door Animator disabled, so this shows the race turned it on; the skybox
        // may be any of three.
        Assert.True(Find("Race.door").GetComponent<Animator>().enabled);
        Assert.Contains(RenderSettings.skybox.name, new[] { "Race.skyboxes[0]", "Race.skyboxes[1]", "Race.skyboxes[2]" });
        Run("click Race Pause");
        Assert.True(Active("Race.pausepannal"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(1, Printed("Unity Ads: video ad shown"));
        Assert.True(Banner("BottomLeft"));
        // By 1.3 s after Pause the loading panel is gone and time is stopped.
        Run("wait 1.3");
        Assert.False(Active("Race.loadingpannal"));
        Assert.Equal(0, Time.timeScale);
        Run("click Race Resume", "wait 1");
        Assert.False(Active("Race.pausepannal") || Active("Race.loadingpannal") || Banner("BottomLeft"));
        Assert.True(Banner("TopLeft"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        // Resuming 0.3 s after Pause must still leave time at full 2 s later, so the pending stop
        // may not land after resume.
        Run("click Race Pause", "wait 0.3", "click Race Resume", "wait 2");
        Assert.Equal(1, Time.timeScale);
        Run("click Race OpenUrl market://details", "click Race Next");
        Assert.Equal(1, Printed("open URL market://details"));
        Assert.Equal(3, LevelSelection.levelnum);
        Assert.Equal(3, Engine.loadedScene);
    }

    [Fact]
    public void RaceRestartsGoesHomeAndLeavesLevelThirtyForLevelSelection()
    {
        LevelSelection.levelnum = 30;
        BikeSelectionScript.bikenum = 1;
        Race();
        Run("click Race Restart");
        Assert.Equal(3, Engine.loadedScene);
        Race();
        // At level 30 Next keeps levelnum and goes to scene 1 instead of 3, so 30 is treated as
        // the last level.
        Run("click Race Next");
        Assert.Equal(30, LevelSelection.levelnum);
        Assert.Equal(1, Engine.loadedScene);
        Race();
        Run("click Race Home");
        Assert.Equal(0, Engine.loadedScene);
    }

    [Fact]
    public void CheckpointPaysThePlayerOnceAndShowsTheSign()
    {
        // Rock enters first with no Rigidbody and then with one but without the Player tag;
        // neither pays.
        Run("add checkpointtrigger Checkpoint", "add Rigidbody Bike", "tag Bike Player", "wait 0.04", "enter Rock Checkpoint");
        Run("add Rigidbody Rock", "enter Rock Checkpoint");
        Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
        Run("enter Bike Checkpoint");
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
        Assert.True(Active("Checkpoint.hundrd"));
        Assert.False(Active("Checkpoint"));
        Assert.Equal(1, Printed("sound: Checkpoint.messageAudio plays"));
        // After 1.6 s the sign is gone and a second entry pays nothing more, so the checkpoint
        // pays once.
        Run("wait 1.6", "enter Bike Checkpoint");
        Assert.False(Active("Checkpoint.hundrd"));
        Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
    }

    /// <summary>
    /// The finish line of a race on the given level, crossed by the bike.
    /// </summary>
    void Finish(int level)
    {
        LevelSelection.levelnum = level;
        BikeSelectionScript.bikenum = 1;
        Race();
        // The bike crosses after the panel's parts are in place; GamePlayCanvas and maincam are
        // shown so their hiding can be seen, and levels 2 and 3 pay 200 and 300, matching the
        // second and third Coins entries.
        Run("add LevelCompletePanal Finish", "add AudioSource Finish.music", "show Finish.GamePlayCanvas", "add COmpleteAds Finish.CompletePanal",
            "set Finish.CompletePanal.Coins 100 200 300", "add ChangeCamView Finish", "show Finish.maincam", "add AudioSource Track", "tag Track tracktrack",
            "wait 0.04", "enter Bike Finish");
    }

    [Fact]
    public void FinishUnlocksTheLevelPaysItsCoinsAndShowsOneAd()
    {
        Finish(3);
        Assert.False(Find("Finish.music").GetComponent<AudioSource>().enabled);
        Assert.False(Active("Finish.GamePlayCanvas") || Active("Finish.maincam"));
        Assert.True(Active("Finish.finishcam"));
        Assert.Equal(1, Printed("sound: Track plays"));
        Assert.Equal(0.4f, Time.timeScale);
        // The complete panel opens between 7.4 and 7.6 s after the crossing; level 3 raises
        // unlockstatus from 0 to 3 and pays 300.
        Run("wait 7.4");
        Assert.False(Active("Finish.CompletePanal"));
        Run("wait 0.2");
        Assert.Equal(3, PlayerPrefs.GetInt("unlockstatus"));
        Assert.Equal(1, PlayerPrefs.GetInt("Achievement1"));
        Assert.True(Active("Finish.CompletePanal"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("300", Text("Finish.CompletePanal.coins"));
        Assert.Equal(300, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(1, Printed("Unity Ads: video ad shown") + Printed("AdMob: interstitial shown"));
    }

    [Fact]
    public void FinishingAnEarlierLevelAgainKeepsTheUnlocksAndSetsNoAchievement()
    {
        // An unlockstatus of 5 is above level 2, so it stays; level 2 pays 200.
        PlayerPrefs.SetInt("unlockstatus", 5);
        Finish(2);
        Run("wait 8");
        Assert.Equal(5, PlayerPrefs.GetInt("unlockstatus"));
        Assert.Equal(200, PlayerPrefs.GetInt("TotalCoins"));
        // Entries copies every saved key, so this proves no achievement flag was saved at all.
        foreach (string key in PlayerPrefs.Entries().Keys)
        {
            Assert.DoesNotContain("Achievement", key);
        }
    }

    [Fact]
    public void FinishingLevelThirtyReportsTheBikerWingsAchievement()
    {
        Finish(30);
        // The achievements script is added only after the finish, so it reads what the finish
        // saved; its report is checked a frame later.
        Run("wait 8", "add achievements Social");
        Run("wait 0.04");
        Assert.Equal(new[] { GPGSIds.achievement_biker_wings }, Social.reported);
    }

    [Fact]
    public void AchievementsReportOnlyTheSavedFlags()
    {
        PlayerPrefs.SetInt("Achievement2", 1);
        PlayerPrefs.SetInt("Achievement8", 1);
        // A value of 2 is not a set flag: only the two keys holding 1 are reported.
        PlayerPrefs.SetInt("Achievement9", 2);
        Run("add achievements Social", "wait 0.04");
        Assert.Equal(new[] { GPGSIds.achievement_beginner, GPGSIds.achievement_rush_biker }, Social.reported);
    }

    [Fact]
    public void FailFreezesTheRaceShowsThePanelAndOneAdOnlyOnce()
    {
        Race();
        Run("add LevelFail Fail", "wait 0.04", "enter Bike Fail");
        Assert.True(Active("Fail.failpannal") && Active("Fail.loadingpannal"));
        Assert.Equal(0.1f, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(1, Printed("Unity Ads: video ad shown"));
        Assert.True(Banner("BottomLeft"));
        // After 1.3 s the panel is hidden by hand and the bike enters again; nothing reopens and
        // no second ad shows, so failing fires once.
        Run("wait 1.3", "hide Fail.failpannal", "enter Bike Fail");
        Assert.False(Active("Fail.failpannal") || Active("Fail.loadingpannal"));
        Assert.Equal(1, Printed("Unity Ads: video ad shown"));
    }

    [Fact]
    public void FailShowsHeyzapWhenUnityAdsHasNoneAndAdMobOnlyAfterIt()
    {
        admob.Admob.Instance().initAdmob("", "");
        admob.Admob.Instance().loadInterstitial();
        Heyzap.HeyzapAds.Start("", Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZInterstitialAd.Fetch();
        // No Race here, so the bike is built by hand, and Unity Ads, reset by the constructor, is
        // never started.
        Run("add LevelFail Fail", "add Rigidbody Bike", "tag Bike Player", "wait 0.04", "enter Bike Fail");
        Assert.Equal(1, Printed("Heyzap: interstitial shown"));
        Assert.Equal(0, Printed("AdMob: interstitial shown"));
    }

    [Fact]
    public void PaidNoAdsFlagKeepsEveryAdAway()
    {
        PlayerPrefs.SetInt("ADSUNLOCK", 1);
        // The flag is checked across level selection, bike selection, pause, fail and restart;
        // Output holds every printed line since the constructor.
        Run("add LevelSelection Levels", "add AudioSource Levels", "wait 0.04", "click Levels levelselection 1");
        Run("add BikeSelectionScript Bikes", "add AudioSource Bikes", "show Bikes.Bikes[0]", "wait 0.04", "click Bikes Play");
        Race();
        Run("add LevelFail Fail", "wait 0.04", "click Race Pause");
        Assert.False(Active("Race.loadingpannal"));
        Run("enter Bike Fail", "click Race Restart");
        Assert.DoesNotContain(" shown", Output);
        Assert.Equal(3, Engine.loadedScene);
    }

    /// <summary>
    /// A race with a continue-by-video button and a checkpoint the bike has passed.
    /// </summary>
    void Continue()
    {
        Race();
        Run("add watchvideo Video", "add checkpointtrigger Checkpoint", "tag Checkpoint watchvideo", "wait 0.04");
        // The checkpoint is placed before the bike enters it, and the bike is then moved on so a
        // return to (0, 5, 40) can be seen.
        Find("Checkpoint").transform.position = new Vector3(0, 5, 40);
        Run("enter Bike Checkpoint");
        Find("Bike").transform.position = new Vector3(0, 0, 90);
    }

    [Fact]
    public void WatchingAVideoPutsTheBikeBackAtTheLastCheckpointTwicePerRace()
    {
        Continue();
        Run("show Video.canvas", "click Video Watchvideo");
        Assert.Equal(1, Printed("AdMob: rewarded video shown"));
        Assert.Equal(new Vector3(0, 5, 40), Find("Bike").transform.position);
        Assert.True(Find("Bike").GetComponent<Rigidbody>().isKinematic);
        Assert.False(Active("Video.canvas") || Active("Bike.LevelFail"));
        Assert.Equal(1, Time.timeScale);
        Run("wait 2.1");
        Assert.False(Find("Bike").GetComponent<Rigidbody>().isKinematic);
        Assert.True(Active("Bike.GamePanal") && Active("Bike.gamepanal2"));
        // Two more clicks show only one more video, two in all, and then exceed, so a race allows
        // two continues.
        Run("click Video Watchvideo", "click Video Watchvideo");
        Assert.Equal(2, Printed("AdMob: rewarded video shown"));
        Assert.True(Active("Video.exceed"));
        Run("click Video Back");
        Assert.False(Active("Video.exceed") || Active("Video.notAvailablePanel"));
    }

    [Fact]
    public void RestartGameplayPutsTheBikeBackWithoutAVideo()
    {
        Continue();
        Run("add restartgameplay Restart", "click Restart Watchvideo");
        Assert.Equal(new Vector3(0, 5, 40), Find("Bike").transform.position);
        Assert.Equal(0, Printed("AdMob: rewarded video shown"));
    }

    [Fact]
    public void AFinishedRaceLeavesNoVideoRewardBehind()
    {
        Race();
        Run("add watchvideo Video", "wait 0.04", "click Race Home");
        // unlockstatus must rise by exactly one, 0 to 1, so the race's video button, left through
        // Home, adds nothing to the skip.
        Run("add LevelSelection Levels", "add AudioSource Levels", "wait 0.04", "click Levels SkipLevel");
        Assert.Equal(1, PlayerPrefs.GetInt("unlockstatus"));
    }
}
