/*
 * Opens the Menu scene directly or through Level and checks the MenuManager: the prefs it seeds on
 * first launch, which panel it opens on, the volume sliders, panel buttons with their ad requests
 * and quit, level choice, links, purchases and analytics lines. Printed output is captured through
 * Output and searched for the lines each button writes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
    [Fact]
    public void FirstLaunchSeedsPrefsAndOpensOnMenuOrAfterNextOnLevels()
    {
        Example.Open("Menu");
        Run("frames 1");
        // A fresh prefs file gets these first-launch values, each key paired with the number in
        // the same position.
        Assert.Equal(new[] { 0, 1, 0, 1, 1, 0 }, new[] { "TotalCoins", "First", "TotalCash", "LevelNumber", "ToatalUnlockLevels", "RateUs" }
            .Select(PlayerPrefs.GetInt));
        Assert.True(Shown("MenuPnl"));
        Assert.False(Shown("LevelPnl"));

        // With the Next flag set, as the Next button leaves it, the menu opens straight on the
        // level panel.
        GamePlay.NextButtonClicked = true;
        Example.Open("Menu");
        Run("frames 1");
        Assert.True(Shown("LevelPnl"));
        Assert.False(Shown("MenuPnl"));
    }

    [Fact]
    public void VolumeSlidersLoadDriveAndSaveTheirPrefs()
    {
        // Saved before the scene opens, the sound volume is applied to its source, while music,
        // with nothing saved, starts its slider at 1.
        PlayerPrefs.SetFloat("SoundVolume", 0.25f);
        Example.Open("Menu");
        Run("frames 1");
        Assert.Equal(1f, Obj("MusicSlider").GetComponent<Slider>().value);
        Assert.Equal(0.25f, Obj("SoundAudioSource").GetComponent<AudioSource>().volume);

        // A slider change reaches the music source on the next frame and is saved, so reopening
        // the menu restores 0.5.
        Obj("MusicSlider").GetComponent<Slider>().value = 0.5f;
        Run("frames 1");
        Assert.Equal(0.5f, Obj("MusicAudioSource").GetComponent<AudioSource>().volume);
        Example.Open("Menu");
        Run("frames 1");
        Assert.Equal(0.5f, Obj("MusicSlider").GetComponent<Slider>().value);
    }

    [Fact]
    public void ButtonsSwitchPanelsRequestAdsAndQuit()
    {
        Example.Open("Menu");
        Run("frames 1");
        // Each pair is a button and the one panel out of five expected to be shown afterward; the
        // clicks run in order, each from where the last one left off.
        foreach (var (button, panel) in new[] { ("play", "LevelPnl"), ("setting", "settingPnl"), ("Back", "MenuPnl"), ("Exit", "EscapePnl"), ("No", "MenuPnl") })
        {
            Run("click MenuManager." + button, "frames 1");
            Assert.Equal(new[] { panel }, new[] { "MenuPnl", "settingPnl", "LoadingPnl", "EscapePnl", "LevelPnl" }.Where(Shown));
        }
        // Settings asks for an interstitial ad, and No, leaving the exit prompt, asks for the
        // level failed/clear one.
        Assert.Contains("Ad requested: AdMob interstitial", Output("click MenuManager.setting"));
        Assert.Contains("Ad requested: level failed/clear", Output("click MenuManager.No"));
        // Yes on the exit prompt quits; the base constructor clears the quit flag before each
        // test.
        Run("click MenuManager.yes");
        Assert.True(EngineHost.Quit);
    }

    [Fact]
    public void PlaylevelStoresTheLevelAndLoadsGamePlayOnIt()
    {
        Level(3);
        Assert.Equal(3, PlayerPrefs.GetInt("LevelNumber"));
        Assert.Equal(3, MenuManager.LevelNo);
        Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);
        Assert.True(Shown("L3"));
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        Example.Open("Menu");
        var menu = Output("click MenuManager.rate", "click MenuManager.more", "click MenuManager.Privacy",
            "click MenuManager.GokuAd", "click MenuManager.CarAD");
        Level(2);
        var level = Output("click GamePlay.GokuAd", "click GamePlay.CarAD");
        // Five menu links and two in-game links must yield seven different addresses, one per
        // click.
        var urls = (menu + level).Split('\n').Where(l => l.StartsWith("OpenURL http")).Distinct();
        Assert.Equal(7, urls.Count());
    }

    [Fact]
    public void RemoveAdsWatchVideoAndBuyPlayer()
    {
        Example.Open("Menu");
        Run("frames 1");
        Assert.True(Shown("RemoveAds"));
        // Setting RemoveAds hides its button on the next frame.
        PlayerPrefs.SetInt("RemoveAds", 1);
        Run("frames 1", "click MenuManager.WatchVideo");
        Assert.False(Shown("RemoveAds"));
        Assert.True(MenuManager.coinsBool);
        Run("click MenuManager.BuyPlayer", "frames 1");
        Assert.Equal("GamePlay", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void AnalyticsEventsAreLogged()
    {
        Example.Open("Menu");
        // Analytics events print their name and parameters, which is all this check sees.
        Assert.Contains("Analytics select_content content_type=level, item_id=3", Output("click MenuManager.EventSelectContent level 3"));
        Level(3);
        Assert.Contains("Analytics level_up level=3, item_name=City, Time Spend=12.5", Output("click GamePlay.AnalyticsLevelup 3 City 12.5"));
    }
}
