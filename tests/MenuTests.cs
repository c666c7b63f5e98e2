/*
 * Checks the menu-side scenes through host command lines: boot and loading screens that start the
 * ad SDKs, swap banners and move on; the main menu's music, coins, panels, exit and play; level
 * selection's locks, skip and start; and bike selection's paging, buying and shop fallback. Saved
 * values pass through PlayerPrefs, which each test starts empty.
 */
using UnityEngine;
using Heyzap;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void StartupSwapsTheBannerStartsEveryAdSdkAndOpensLevelSelection()
    {
        // Banner1 goes up first so the test can see boot replace it with Banner2.
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "Banner1");
        Run("add Loading Boot", "wait 0.04");
        Assert.False(Banner("Banner1"));
        Assert.True(Banner("Banner2"));
        Assert.True(admob.Admob.Instance().isInterstitialReady());
        Assert.True(UnityEngine.Advertisements.Advertisement.IsReady());
        Assert.True(HZInterstitialAd.IsAvailable());
        Assert.True(AppLovin.HasPreloadedInterstitial());
        Assert.Equal(1, Engine.loadedScene);
    }

    [Fact]
    public void LoadingScreensStartTheAdsThenMoveOnOrShowAnInterstitial()
    {
        Run("add newloading Boot", "wait 0.04");
        Assert.True(Banner("Banner2"));
        Assert.True(HZInterstitialAd.IsAvailable());
        Assert.True(AppLovin.HasPreloadedInterstitial());
        Assert.Equal(2, Engine.loadedScene);
        Run("add loadingtop Top", "wait 0.04");
        Assert.Equal(1, Printed("AdMob: interstitial shown"));
    }

    [Fact]
    public void MainMenuSavesTheMusicShowsCoinsAndOpensItsPanels()
    {
        PlayerPrefs.SetInt("TotalCoins", 700);
        // The AudioSource is the one whose volume the slider sets, and loadingpannal is shown so
        // its later hiding can be checked.
        Run("add mainmenu Menu", "add AudioSource Menu", "show Menu.loadingpannal", "wait 0.04");
        // With no saved value, the menu stores a music level of 0.3 at start.
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("Music"));
        Assert.Equal("700", Text("Menu.totalcoins"));
        // The short wait gives the menu a frame to take in the new slider value.
        Run("set Menu.musicslider.value 0.8", "wait 0.04");
        Assert.Equal(0.8f, PlayerPrefs.GetFloat("Music"));
        Assert.Equal(0.8f, Find("Menu").GetComponent<AudioSource>().volume);
        Run("click Menu Shop", "click Menu Sounds");
        Assert.True(Active("Menu.shoppannal") && Active("Menu.soundpannal"));
        // Within 3 s the loading panel shown at start is gone as well.
        Run("click Menu ExitShop", "click Menu ExitSounds", "wait 3");
        Assert.False(Active("Menu.shoppannal") || Active("Menu.soundpannal") || Active("Menu.loadingpannal"));
        Run("click Menu OpenUrl market://details");
        Assert.Equal(1, Printed("open URL market://details"));
        Run("click Menu Play");
        Assert.Equal(1, Engine.loadedScene);
    }

    [Fact]
    public void ExitShowsAnAdAndThePanelThatQuitsOrCloses()
    {
        Run("add mainmenu Menu", "add AudioSource Menu", "wait 0.04", "click Menu exit");
        Assert.Equal(1, Printed("Unity Ads: video ad shown"));
        Assert.True(Active("Menu.exitpannal"));
        Run("click Menu exitno");
        Assert.False(Active("Menu.exitpannal"));
        // In the stub, Quit only sets hasQuit, which is how the test sees it.
        Run("click Menu exityes");
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void LevelSelectionOpensUnlockedLevelsSkipsOneAndStartsTheChosenLevel()
    {
        PlayerPrefs.SetInt("unlockstatus", 2);
        // With unlockstatus 2, locks[2] is cleared, locks[3] stays and the skip button sits at
        // index 2; both locks are shown first so the test can tell which the script hides.
        Run("add LevelSelection Levels", "add AudioSource Levels", "show Levels.locks[2]", "show Levels.locks[3]", "wait 0.04");
        Assert.False(Active("Levels.locks[2]"));
        Assert.True(Active("Levels.locks[3]"));
        Assert.True(Active("Levels.skips[2]"));
        // Skipping raises unlockstatus from 2 to 3 and moves the cleared lock and the skip button
        // one index on.
        Run("click Levels SkipLevel", "wait 0.04");
        Assert.Equal(3, PlayerPrefs.GetInt("unlockstatus"));
        Assert.False(Active("Levels.locks[3]"));
        Assert.True(Active("Levels.skips[3]"));
        Run("click Levels levelselection 3");
        Assert.Equal(3, LevelSelection.levelnum);
        Assert.Equal(1, Printed("AdMob: interstitial shown"));
        Assert.Equal(2, Engine.loadedScene);
    }

    [Fact]
    public void LevelSelectionLeftByBackNoLongerTakesRewards()
    {
        Run("add LevelSelection Levels", "add AudioSource Levels", "wait 0.04", "click Levels back");
        Assert.Equal(0, Engine.loadedScene);
        // A rewarded video shown straight through AdMob after Back must not skip a level:
        // unlockstatus stays 0, so level selection stops taking rewards once left.
        admob.Admob.Instance().loadRewardedVideo("");
        admob.Admob.Instance().showRewardedVideo();
        Assert.Equal(0, PlayerPrefs.GetInt("unlockstatus"));
    }

    [Fact]
    public void BikeSelectionBuysTheShownBikeAndPlaysIt()
    {
        PlayerPrefs.SetInt("TotalCoins", 12000);
        Run("add BikeSelectionScript Bikes", "add AudioSource Bikes", "show Bikes.Bikes[0]", "show Bikes.Details[0]", "wait 0.04");
        Assert.True(Active("Bikes.play"));
        Assert.False(Active("Bikes.buy"));
        // Two Next clicks move from index 0 to 2, the third bike, whose pref key is Bike3 and
        // price 10K.
        Run("click Bikes Next", "click Bikes Next", "wait 0.04");
        Assert.True(Active("Bikes.Bikes[2]") && Active("Bikes.Details[2]") && Active("Bikes.lockbutton") && Active("Bikes.buy"));
        Assert.False(Active("Bikes.play") || Active("Bikes.Details[0]"));
        Assert.Equal("Buy for 10K", Text("Bikes.buytext"));
        // Buying takes 10000 of the 12000 coins, leaving 2000, and saves Bike3 as 1.
        Run("click Bikes BuyBike", "wait 0.04");
        Assert.Equal(1, PlayerPrefs.GetInt("Bike3"));
        Assert.Equal("2000", Text("Bikes.totalcoins"));
        Assert.True(Active("Bikes.play"));
        Assert.False(Active("Bikes.lockbutton"));
        // bikenum is the index plus one, 3 for index 2, and scene 3 loads at once after one
        // interstitial.
        Run("click Bikes Play");
        Assert.Equal(3, BikeSelectionScript.bikenum);
        Assert.Equal(1, Printed("AdMob: interstitial shown"));
        Assert.Equal(3, Engine.loadedScene);
    }

    [Fact]
    public void BikeSelectionWrapsAroundAndOpensTheShopWhenCoinsAreShort()
    {
        PlayerPrefs.SetInt("TotalCoins", 19999);
        // 19999 coins is one short of the 20K price; Prev from index 0 wraps to 3.
        Run("add BikeSelectionScript Bikes", "add AudioSource Bikes", "show Bikes.Bikes[0]", "wait 0.04", "click Bikes Prev", "wait 0.04");
        Assert.True(Active("Bikes.Bikes[3]"));
        Assert.Equal("Buy for 20K", Text("Bikes.buytext"));
        Run("click Bikes BuyBike");
        Assert.True(Active("Bikes.shoppannal"));
        Assert.Equal(19999, PlayerPrefs.GetInt("TotalCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("Bike4"));
        Run("click Bikes ExitShop", "click Bikes Next");
        Assert.False(Active("Bikes.shoppannal"));
        Assert.True(Active("Bikes.Bikes[0]"));
        Run("click Bikes Back");
        Assert.Equal(1, Engine.loadedScene);
    }
}
