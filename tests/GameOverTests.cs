/*
 * Exercises game over and what follows it: the fish turning green and flipped when the health bar
 * empties, the give-up panel, the countdown to the die panel and its ads, paid and ad revives, the
 * cheat flag, hits from the boss, and pausing with Escape. Log captures console output, so
 * counting "you die!!" or the ad lines shows how many times each step ran.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameOverTests : Play
{
    static SpriteRenderer Fish => C<SpriteRenderer>("Player");
    /// <summary>
    /// Green is the dead fish's tint; White is its normal tint after a revive.
    /// </summary>
    static readonly Color Green = new Color(0, 1, 0), White = new Color(1, 1, 1);

    static GameObject[] Clones() => Engine.Objects.Where(o => o.name.EndsWith("(Clone)")).ToArray();

    [Theory]
    [InlineData("LoadFiji")]
    [InlineData("LoadTonga")]
    public void EmptyBarEndsTheRunOnceThenTheCountdownGivesUpAndHomeRemovesTheBanner(string map)
    {
        Map(map);
        ((dynamic)O("GameManager").GetComponent<MonoBehaviour>()).MeetBossAt = 1000f;
        float before = XScale("HealthbarFill");
        Do("wait 1");
        // One second is 60 frames, so the bar loses 60/3500 of its length, about 0.0171.
        Assert.Equal(60 / 3500f, before - XScale("HealthbarFill"), 5);
        // a full bar drains in 3500 frames, about 58.3 s
        string log = Log("wait 58");
        // At about 59 s the bar is empty: the fish is green and flipped, jumping is off, and the
        // give-up panel has not appeared yet.
        Assert.Equal(Green, Fish.color);
        Assert.True(Fish.flipY);
        Assert.False(C<Button>("JumpButton").enabled);
        Assert.False(O("GiveUpPanel").activeSelf);
        log += Log("wait 1.5");
        // The give-up panel is up within 1.5 s, and the die panel appears only during the 5 s wait
        // that follows.
        Assert.True(O("GiveUpPanel").activeSelf);
        Assert.False(O("DiePanel").activeSelf);
        log += Log("wait 5");
        // Across all three waits, game over is logged only once.
        Assert.Single(Regex.Matches(log, "you die!!"));
        Assert.True(O("DiePanel").activeSelf);
        Assert.Contains("interstitial shown", log);
        Assert.True(C<GameplayAdManager>("GameplayAdManager").BannerShown);
        // Going to the main menu removes the banner and loads Home within 1.1 s.
        Assert.Contains("banner removed", Log("click Player GotoMainMenu", "wait 1.1"));
        Assert.Equal("Home", Engine.ActiveScene);
    }

    [Theory]
    [InlineData("LoadFiji")]
    [InlineData("LoadTonga")]
    public void GivingUpByTheButtonStopsTheCountdownFromGivingUpAgain(string map)
    {
        Map(map);
        // Clicking GiveUp at 3 s ends the countdown, so in the 6 s after it each ad is shown only
        // once.
        string log = Log("click Player PlayerGameOver", "wait 3", "click Player GiveUp", "wait 6");
        Assert.Single(Regex.Matches(log, "interstitial shown"));
        Assert.Single(Regex.Matches(log, "banner shown"));
    }

    [Fact]
    public void CheatFlagForcesOneGameOver()
    {
        Map("LoadFiji");
        // Setting the flag gives exactly one game over in the second that follows.
        Assert.Single(Regex.Matches(Log("set CHEAT GameOver true", "wait 1"), "you die!!"));
        Assert.Equal(Green, Fish.color);
    }

    [Fact]
    public void BossHitsEmptyingTheBarEndOneRun()
    {
        Map("LoadFiji");
        Do("wait 32.6");
        // Twelve hits at 0.05 each take 0.6 off a bar already drained for 32.6 s, which empties
        // it; only one game over is logged.
        for (int i = 0; i < 12; i++) Do("touch Narwhal Player");
        Assert.Single(Regex.Matches(Log("wait 1"), "you die!!"));
        Assert.Equal(Green, Fish.color);
    }

    [Theory]
    [InlineData("LoadFiji")]
    [InlineData("LoadTonga")]
    public void PaidReviveAt500ChargesAndRevivesBeforeTheCountdownRunsOut(string map)
    {
        // With 500 coins the paid revive unlocks and takes all of them, which leaves 0 in the
        // save.
        Map(map, 500);
        Do("click Player PlayerGameOver", "wait 6.5");
        Assert.True(C<Button>("RevivePaidButton").interactable);
        Do("click GiveUpPanel PaidRevive");
        // The revive fills the bar and restores the tint and orientation at once; 2.1 s later both
        // panels are gone and the drain has started again.
        Assert.Equal(1f, XScale("HealthbarFill"));
        Assert.Equal(White, Fish.color);
        Assert.False(Fish.flipY);
        Do("wait 2.1");
        Assert.False(O("GiveUpPanel").activeSelf);
        Assert.False(O("DiePanel").activeSelf);
        Assert.True(C<Button>("JumpButton").enabled);
        Assert.True(XScale("HealthbarFill") < 1f);
        Assert.Equal(0, Saved().TotalCoin);
    }

    [Fact]
    public void PaidReviveAt499StaysLockedAndTheAdReviveIsFree()
    {
        Map("LoadFiji", 499);
        Do("click Player PlayerGameOver", "wait 2.1");
        Assert.False(C<Button>("RevivePaidButton").interactable);
        // Pressing the locked paid revive does nothing; the ad revive then works without touching
        // the coins.
        Do("click GiveUpPanel PaidRevive", "wait 0.1");
        Assert.Equal(Green, Fish.color);
        Do("click GiveUpPanel AdRevived", "wait 1");
        Assert.Equal(White, Fish.color);
        Assert.Equal(499, Save.TotalCoin);
        Assert.Equal("499", Text("CoinText"));
    }

    [Theory]
    [InlineData("LoadFiji")]
    [InlineData("LoadTonga")]
    public void EscapePausesFishDrainScrollingAndSpawnersAndContinueRestartsThem(string map)
    {
        Map(map);
        // Escape pauses after 1.5 s of play; for the next 3 s the bar, the fish's height, the
        // background's speed and the spawners all stand still.
        Do("wait 1.5", "key Escape", "wait 0.05");
        Assert.True(O("PauseMenu").activeSelf);
        float health = XScale("HealthbarFill"), y = O("Player").transform.position.y;
        GameObject[] clones = Clones();
        Do("wait 3");
        Assert.Equal(health, XScale("HealthbarFill"));
        Assert.Equal(y, O("Player").transform.position.y);
        Assert.Equal(0f, C<Rigidbody2D>("Background").velocity.x);
        Assert.Empty(Clones().Except(clones));
        // On Tonga the continue method is ClosePauseMenuTonga; on Fiji it is ClosePauseMenu.
        Do("click MenuManager ClosePauseMenu" + (map == "LoadTonga" ? "Tonga" : ""), "wait 3");
        Assert.False(O("PauseMenu").activeSelf);
        // After continuing, the drain, the fish's fall, the scroll to the left and the spawning
        // all start again.
        Assert.True(XScale("HealthbarFill") < health);
        Assert.True(O("Player").transform.position.y < y);
        Assert.True(C<Rigidbody2D>("Background").velocity.x < 0f);
        Assert.NotEmpty(Clones().Except(clones));
    }
}
