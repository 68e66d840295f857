/*
 * Drives the boss fight on Fiji and Tonga through host commands and checks its course: the alert
 * when the meter reaches the boss distance, the fight, the damage from each weapon, the payout on
 * death and the return to the run. Each test except the tutorial one starts through Map, so coins
 * begin at 0 and the tutorial is skipped. Clones taken before a stretch of play are compared with
 * those after it, to tell whether anything spawned in between.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BossTests : Play
{
    static string Music => C<AudioSource>("AudioManager").clip.name;
    static bool Interactable(string button) => C<Button>(button).interactable;
    /// <summary>
    /// Spawn and the game's spawners both copy objects through Instantiate, and those copies have
    /// names ending in "(Clone)".
    /// </summary>
    static GameObject[] Clones() => Engine.Objects.Where(o => o.name.EndsWith("(Clone)")).ToArray();
    static bool Enabled(string button) => C<Button>(button).enabled;
    /// <summary>
    /// Takes the number at the front of the meter text, so "49 m" gives 49.
    /// </summary>
    static int Meter() => int.Parse(Text("MeterText").Split(' ')[0]);

    static void Rocket()
    {
        Spawn("Rocket");
        Do("touch Narwhal Rocket(Clone)");
    }

    /// <summary>Nine rockets empty the 0.9 bar; the boss dies at its next check and the win comes 3 s later.</summary>
    static void Win()
    {
        // Each rocket takes 0.1 off the boss bar, as the damage test shows in going from 0.8 to
        // 0.7.
        for (int i = 0; i < 9; i++) Rocket();
        Do("wait 4.1");
    }

    [Theory]
    [InlineData("LoadFiji")]
    [InlineData("LoadTonga")]
    public void AlertThenBossWhichAttacksTakesHitsDiesAndPaysThenTheRunGoesOn(string map)
    {
        Map(map);
        Do("wait 24.6"); // the meter reaches 50 m after 24.5 s
        Assert.True(O("BossAlert").activeSelf);
        Assert.Equal("BossAlert", Music);
        // During the alert, neither pause nor the health potion can be used.
        Assert.False(Interactable("PauseButton") || Interactable("HealthPotionButton"));
        GameObject[] clones = Clones();
        // The boss is still hidden 7.85 s after the alert check and nothing new has spawned; 0.1 s
        // later it is up.
        Do("wait 7.85");
        Assert.False(O("Narwhal").activeSelf);
        Assert.Empty(Clones().Except(clones));
        Do("wait 0.1");
        Assert.True(O("Narwhal").activeSelf);
        Assert.Equal("BossFight", Music);
        // Once the fight starts the potion button works again, but pause stays locked.
        Assert.True(Interactable("HealthPotionButton") && !Interactable("PauseButton"));
        Do("wait 12"); // an attack comes at the latest on the fourth 3 s tick
        Assert.Equal("NarwhalAttack", C<Animator>("Narwhal").state);
        Do("touch Narwhal SinarLaser");
        // The laser takes 0.05 off the full 0.9 bar.
        Assert.Equal(0.85f, XScale("NarwhalHealthbar"), 4);
        Win();
        Assert.Equal("NarwhalDie", C<Animator>("Narwhal").state);
        // The save holds 50 coins the moment the boss dies, because Map started the run at 0.
        Assert.Equal(50, Saved().TotalCoin);
        Do("wait 0.1");
        Assert.False(O("Narwhal").activeSelf || O("BossAlert").activeSelf);
        Assert.Equal("BGM", Music);
        // The next boss distance is set 200 m past the current meter reading.
        Assert.Equal(Meter() + 200, int.Parse(Text("MeetBossAtText")));
        Assert.Equal(0.775f, XScale("Player"), 4);
        float health = XScale("HealthbarFill");
        Do("wait 1.5");
        // Once the fight is over, the health drain and the spawners start again.
        Assert.True(XScale("HealthbarFill") < health);
        Assert.NotEmpty(Clones().Except(clones));
    }

    [Fact]
    public void LaserAndShieldTakeHalfOfRocketDamageAndTheBossHitsThePlayerForFivePercent()
    {
        Map("LoadFiji");
        // 32.6 s is past the boss's entrance, which the first test places between 32.45 and 32.55
        // s, so the fight is on.
        Do("wait 32.6");
        Do("touch Narwhal SinarLaser");
        Assert.Equal(0.85f, XScale("NarwhalHealthbar"), 4);
        O("PlayerShield").SetActive(true);
        Do("touch Narwhal PlayerShield");
        // The shield takes 0.05 off, the same as the laser, and it is used up by the hit.
        Assert.Equal(0.8f, XScale("NarwhalHealthbar"), 4);
        Assert.False(O("PlayerShield").activeSelf);
        Rocket();
        // A rocket takes 0.1 off, twice the laser's damage, and its clone is destroyed on contact.
        Assert.Equal(0.7f, XScale("NarwhalHealthbar"), 4);
        Assert.Null(O("Rocket(Clone)"));
        float health = XScale("HealthbarFill");
        Do("touch Narwhal Player");
        // Each touch from the boss takes 0.05 off the player's bar.
        Assert.Equal(health - 0.05f, XScale("HealthbarFill"), 4);
        Assert.Equal("PlayerAttacked", C<Animator>("Player").state);
    }

    [Theory, InlineData("LoadFiji"), InlineData("LoadTonga")]
    public void RestartingTheFightKeepsOneAttackEveryThreeSeconds(string map)
    {
        Map(map);
        Do("wait 32.6", "click Narwhal NarwhalRage");
        // Restarting with NarwhalRage must leave a single 3 s tick: in 9.5 s that tick fires at 3,
        // 6 and 9 s, which gives three "att :" lines.
        Assert.Equal(3, Regex.Matches(Log("wait 9.5"), "att :").Count);
    }

    [Fact]
    public void LaterBossComesOnceThroughInvokeBossWithAFullBar()
    {
        Map("LoadFiji");
        Do("wait 32.6");
        Win();
        // The meter gains one meter every half second, so one meter past the current reading
        // brings the alert within the next second.
        C<MeterScript>("GameManager").MeetBossAt = Meter() + 1;
        Do("wait 1");
        Assert.True(O("BossAlert").activeSelf);
        string log = Log("wait 8.1");
        // The log tells the two paths apart: "boss active2" appears once, and the line "boss
        // active " with its trailing space does not appear.
        Assert.Single(Regex.Matches(log, "boss active2"));
        Assert.DoesNotMatch("boss active ", log);
        Assert.True(O("Narwhal").activeSelf);
        // The later boss comes back with a full 0.9 bar, not the bar emptied in the first fight.
        Assert.Equal(0.9f, XScale("NarwhalHealthbar"));
        Assert.Equal("BossFight", Music);
    }

    [Fact]
    public void TutorialBossShowsStepTwoUntilTheFirstShot()
    {
        Home();
        // Clearing returningPlayer before the map loads makes this the tutorial run; Map would set
        // it to true.
        Save.returningPlayer = false;
        Do("click MenuManager LoadFiji", "wait 32.6");
        Assert.True(O("Tutorial2").activeSelf);
        // The first laser shot closes the tutorial step and clears the tutorial flag.
        Do("click Player ShootLaserTrue", "wait 0.05");
        Assert.False(O("Tutorial2").activeSelf);
        Assert.False(C<ActivateBoss>("BossAlert").isTutorialBoss);
    }

    [Theory]
    [InlineData("LoadFiji")]
    [InlineData("LoadTonga")]
    public void LaserAndRocketAreCountedAndFiredThenTheirButtonsWaitForTheBars(string map)
    {
        Map(map);
        Do("click Player ShootLaserTrue", "click Player FireRocketTrue", "wait 0.05");
        Assert.Equal(1, Saved().LaserFired);
        Assert.Equal(1, Saved().RocketFired);
        Assert.Equal("SinarLaser", C<Animator>("Player").state);
        // Both buttons are disabled as soon as they are used.
        Assert.False(Enabled("LaserButton") || Enabled("RocketButton"));
        Rigidbody2D rocket = C<Rigidbody2D>("Rocket(Clone)");
        float speed = rocket.velocity.x;
        Do("wait 0.5");
        // The rocket speeds up along x after it is fired.
        Assert.True(rocket.velocity.x > speed);
        Assert.Equal("RocketSFX", C<AudioSource>("SFX").lastPlayed.name);
        // At 0.55 s only the rocket sound has played and the camera has not moved; by 1.3 s the
        // laser sound has played and the camera is off 0.
        Assert.Equal(0f, O("MainCamera").transform.position.x);
        Do("wait 0.75");
        Assert.Equal("LaserSFX", C<AudioSource>("SFX").lastPlayed.name);
        Assert.NotEqual(0f, O("MainCamera").transform.position.x);
        Do("wait 2");
        // Counted from the clicks, the laser button comes back between 3.3 and 3.5 s, and the
        // rocket button between 8.2 and 8.5 s.
        Assert.False(Enabled("LaserButton"));
        Do("wait 0.2");
        Assert.True(Enabled("LaserButton"));
        // The rocket clone is gone by 3.5 s.
        Assert.Null(O("Rocket(Clone)"));
        Do("wait 4.7");
        Assert.False(Enabled("RocketButton"));
        Do("wait 0.3");
        Assert.True(Enabled("RocketButton"));
    }
}
