/*
 * Drives levels through the menu and checks the GamePlay controller's per-level setup, the
 * on-screen countdown, the delayed win and fail panels, the rating prompt, pause and panel
 * buttons, and the combat buttons. Each test shares one prefs file across its Level calls, so cash
 * and unlock values build up within a test, while GameTest's constructor wipes them between tests.
 * Private state such as the cash target is read by reflection, and every other check looks at
 * which objects are shown or what their texts say.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GamePlayTests : GameTest
{
    /// <summary>
    /// Looked up on each use, since every Level call opens the scenes anew.
    /// </summary>
    static GamePlay Game => Obj("GameController").GetComponent<GamePlay>();

    [Fact]
    public void EachLevelSetsUpItsMission()
    {
        // Entry n-1 holds level n's expected starting seconds and cash target; level 3, for
        // example, starts at 240 seconds and needs 240 cash.
        var timers = new[] { 640, 240, 240, 240, 240, 210, 210, 210, 210, 300, 400, 400, 400, 400, 400, 300, 400, 400, 400, 400 };
        var targets = new[] { 100, 90, 240, 120, 60, 150, 180, 150, 210, 300, 360, 240, 540, 300, 210, 720, 270, 300, 150, 870 };
        // TargetCash is a private instance field, so it is read through reflection.
        var target = typeof(GamePlay).GetField("TargetCash", BindingFlags.NonPublic | BindingFlags.Instance);
        for (int n = 1; n <= 20; n++)
        {
            Level(n);
            // Level runs a few frames after the level loads, so up to one second may already have
            // left the timer: level 3 may read anywhere from 239 to 240.
            Assert.InRange(Game.Timer, timers[n - 1] - 1, timers[n - 1]);
            Assert.Equal(targets[n - 1], target.GetValue(Game));
            Assert.NotEmpty(Text("DiscriptionText"));
            // The player is placed on the level's own spawn point, named PlayerPoints followed by
            // the level number.
            Assert.Equal(Obj("PlayerPoints" + n).transform.position, Obj("Player").transform.position);
            // Of the twenty level roots L1 to L20, only the current one is shown.
            Assert.Equal(new[] { "L" + n }, Enumerable.Range(1, 20).Select(i => "L" + i).Where(Shown));
            // Fly appears from level 3 on, while Punch, Joysticks and Run appear from level 2;
            // level 1 leaves them to its tutorial.
            Assert.Equal(n > 2, Shown("Fly"));
            Assert.Equal(n > 1, Shown("Punch") && Shown("Joysticks") && Shown("Run"));
        }
    }

    [Fact]
    public void CountdownShowsMinutesAndSecondsAndStopsWhilePaused()
    {
        Level(3);
        // Level 3 starts at 240 seconds and the opening frames take it just under, so the display
        // shows 3 minutes 59 with a leading space and two-digit fields.
        Assert.Equal(" 03 : 59", Text("TimerText"));
        // Ten frames with 6 as their second argument carry the countdown a full minute, from 3:59
        // down to 2:59.
        Run("frames 10 6");
        Assert.Equal(" 02 : 59", Text("TimerText"));
        // After pausing, the same steps leave the text where it was, since time stands still.
        Run("click GamePlay.pause", "frames 1");
        var paused = Text("TimerText");
        Run("frames 10 6");
        Assert.Equal(paused, Text("TimerText"));
    }

    [Fact]
    public void ReachingTheTargetCompletesTheLevelThreeSecondsLater()
    {
        Level(3);
        // Marking level 3 as the newest unlocked one lets clearing it raise the count to 4.
        PlayerPrefs.SetInt("ToatalUnlockLevels", 3);
        // 250 passes level 3's target of 240; 28 frames must fall short of the three-second delay
        // and the further 25 must pass it.
        Run("set GamePlay.Score 250", "frames 28");
        Assert.False(Shown("CompletePnl"));
        Run("frames 5", "frames 20");
        Assert.True(Shown("CompletePnl"));
        // The level's score is added to the banked total and shown on both cash lines of the
        // complete panel.
        Assert.Equal(250, PlayerPrefs.GetInt("TotalCash"));
        Assert.Equal("TotalCash : 250", Text("TotalCashText"));
        Assert.Equal(" LevelCash : 250", Text("LevelCashText"));
        Assert.Equal(4, PlayerPrefs.GetInt("ToatalUnlockLevels"));
        Assert.True(Shown("NextButton"));
    }

    [Fact]
    public void NoHealthOrNoTimeFailsTheLevelThreeSecondsLater()
    {
        Level(3);
        // Health at zero fails the level even though 30 cash was earned, and that cash is still
        // banked and shown on the fail panel.
        Run("set GamePlay.Score 30", "set HealthSystem.CurrentHp 0", "frames 28");
        Assert.False(Shown("FailPnl"));
        Run("frames 5", "frames 20");
        Assert.True(Shown("FailPnl"));
        Assert.Equal(30, PlayerPrefs.GetInt("TotalCash"));
        Assert.Equal("TotalCash : 30", Text("TotalfailText"));
        Assert.Equal("LevelCash : 30", Text("Levelfailcashtext"));

        Level(4);
        // Level 4's 240 seconds run out over four frames with 60 as their second argument, and the
        // fail panel follows after the same delay.
        Run("frames 4 60", "frames 35");
        Assert.True(Shown("FailPnl"));
    }

    [Fact]
    public void WinAndLoseRules()
    {
        // Losing is checked first, and a level other than the newest unlocked one unlocks nothing.
        Level(3);
        // Both the target and zero health hold here, and the fail panel wins.
        Run("set GamePlay.Score 240", "set HealthSystem.CurrentHp 0", "frames 40");
        Assert.True(Shown("FailPnl"));
        Assert.False(Shown("CompletePnl"));
        Level(3);
        Run("set GamePlay.Score 240", "frames 40");
        Assert.True(Shown("CompletePnl"));
        // The first menu launch seeds the unlock count at 1, so level 3 is not the newest unlocked
        // level and the count stays put.
        Assert.Equal(1, PlayerPrefs.GetInt("ToatalUnlockLevels"));

        // The delay holds while the game is paused.
        Level(5);
        // The pause comes one frame after the target is reached, so the three-second delay stalls
        // with time and finishes only after Resume.
        Run("set GamePlay.Score 60", "frames 1", "click GamePlay.pause", "frames 40");
        Assert.False(Shown("CompletePnl"));
        Run("click GamePlay.Resume", "frames 40");
        Assert.True(Shown("CompletePnl"));

        // Even levels ask for a rating until the player has rated, and the prompt holds time, also
        // after a pause and resume.
        Level(2);
        // Level 2's target is 90; the pause and resume before it check that resuming does not
        // leave time running through the prompt.
        Run("click GamePlay.pause", "frames 1", "click GamePlay.Resume", "frames 1", "set GamePlay.Score 90", "frames 40");
        Assert.True(Shown("RatePnl"));
        Assert.Equal(0, Time.timeScale);
        Assert.False(Shown("CompletePnl"));
        // Declining leaves RateUs at 0, so the next even level, 4, asks again; rating opens a web
        // address and sets it to 1.
        Run("click GamePlay.RateNo", "frames 1");
        Assert.True(Shown("CompletePnl"));
        Assert.Equal(0, PlayerPrefs.GetInt("RateUs"));
        Level(4);
        Run("set GamePlay.Score 120", "frames 40");
        Assert.Contains("OpenURL http", Output("click GamePlay.Rate", "frames 1"));
        Assert.True(Shown("CompletePnl"));
        Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));

        // The last level has no Next.
        Level(20);
        // Level 20 needs 870 cash and, being the last level, hides Next.
        Run("set GamePlay.Score 870", "frames 40");
        Assert.True(Shown("CompletePnl"));
        Assert.False(Shown("NextButton"));
        // Every level ended in this test banks its score, the failed first run's 240 included: 240
        // + 240 + 60 + 90 + 120 + 870 = 1620.
        Assert.Equal(240 + 240 + 60 + 90 + 120 + 870, PlayerPrefs.GetInt("TotalCash"));
    }

    [Fact]
    public void PauseResumeRestartMenuAndNext()
    {
        Level(3);
        Run("click GamePlay.pause", "frames 1");
        Assert.True(Shown("PausePnl"));
        Assert.Equal(0, Time.timeScale);
        Run("click GamePlay.Resume", "frames 1");
        Assert.False(Shown("PausePnl"));
        Assert.True(Shown("GamePnl"));
        Assert.Equal(1, Time.timeScale);
        // Restart clears the score and loads the same level again.
        Run("set GamePlay.Score 50", "click GamePlay.Restart", "frames 2");
        Assert.Equal(0, GamePlay.Score);
        Assert.True(Shown("L3"));
        Run("click GamePlay.Menu", "frames 2");
        Assert.True(Shown("MenuPnl"));
        Level(3);
        // Next returns to the Menu scene, which then opens on the level panel rather than the main
        // menu.
        Run("click GamePlay.Next", "frames 2");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Assert.True(Shown("LevelPnl"));
    }

    [Fact]
    public void CombatButtonsFollowTheGroundOutsideLevelOne()
    {
        var buttons = new[] { "Punch", "Kick", "DefedBuutonn", "shielattackingButton" };
        Level(2);
        // Outside level 1 the four combat buttons follow isGrounded on the next frame: hidden in
        // the air, shown on the ground.
        Run("set PlayerCombat.isGrounded false", "frames 1");
        Assert.DoesNotContain(buttons, Shown);
        Run("set PlayerCombat.isGrounded true", "frames 1");
        Assert.All(buttons, b => Assert.True(Shown(b)));
        // Level 1 keeps Punch hidden even on the ground, leaving it to its tutorial.
        Level(1);
        Run("frames 1");
        Assert.False(Shown("Punch"));
    }

    [Fact]
    public void PanelButtons()
    {
        Level(1);
        Run("click GamePlay.Desok");
        Assert.False(Shown("DesPnl"));
        Assert.True(Shown("MainTutorialObj"));
        Run("click GamePlay.Tutorial");
        Assert.True(Shown("TutorialPnl"));
        Run("click GamePlay.ok");
        Assert.False(Shown("TutorialPnl"));
        Run("click GamePlay.StartTask1", "click GamePlay.StartTask2", "click GamePlay.StartTask3");
        Assert.DoesNotContain(new[] { "MainTutorialObj", "tut1", "tut2" }, Shown);
        // These objects are switched on by hand so that Ok1 and Ok2 have something to hide.
        Obj("Des1").SetActive(true);
        Obj("MainTutorialObj").SetActive(true);
        Run("click GamePlay.Ok1");
        Assert.False(Shown("Des1") || Shown("MainTutorialObj"));
        Obj("Des2").SetActive(true);
        Run("click GamePlay.Ok2");
        Assert.False(Shown("Des2") || Shown("tut1"));
        // Ok2 moves on to the second tutorial step and brings in the Fly button.
        Assert.True(Shown("tut2") && Shown("Fly"));
    }

    [Fact]
    public void FixedSlips()
    {
        // The next level's unlock key is written once the level is cleared, not on entering it.
        Level(3);
        // Entering level 3 leaves level4 unset; only clearing it writes 1.
        Assert.Equal(0, PlayerPrefs.GetInt("level4"));
        Run("set GamePlay.Score 240", "frames 40");
        Assert.Equal(1, PlayerPrefs.GetInt("level4"));
        // 119.8 seconds, a little less after one frame, shows as 1 minute 59 rather than 2:00, so
        // the fields are cut down to whole seconds, not rounded.
        Game.Timer = 119.8f;
        Run("frames 1");
        Assert.Equal(" 01 : 59", Text("TimerText"));
    }
}
