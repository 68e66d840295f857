/*
 * Checks what eating each pickup gives: health at once, coins counted up on the coin text over
 * about half a second before they reach the save, and a spin token that is saved straight away.
 */
using UnityEngine;
using Xunit;

public class PickupTests : Play
{
    /// <summary>
    /// Places a clone 3 units to the right of the origin and touches it with the player; the clone
    /// is returned so that callers can check it was removed.
    /// </summary>
    static GameObject Eat(string kind)
    {
        GameObject pickup = Spawn(kind, 3f, 0f);
        Do("touch Player " + kind + "(Clone)");
        return pickup;
    }

    [Theory, InlineData("LoadFiji"), InlineData("LoadTonga")]
    public void AnEatenFishCountsItsCoinsUpOverHalfASecondSavesThemAndGivesHealth(string load)
    {
        Map(load, 100);
        Do("wait 3");
        float health = XScale("HealthbarFill");
        Eat("RegularFish");
        // A regular fish adds 0.0225 health at once; the coin text shows 101 at 0.25 s while the
        // save still holds 100, and both reach 102 by 0.55 s.
        Assert.Equal(health + 0.0225f, XScale("HealthbarFill"), 4);
        Do("wait 0.25");
        Assert.Equal("101", Text("CoinText"));
        Assert.Equal(100, Save.TotalCoin);
        Do("wait 0.3");
        Assert.Equal("102", Text("CoinText"));
        Assert.Equal("102", Text("CoinEarnedSwam"));
        Assert.Equal(102, Saved().TotalCoin);
    }

    [Theory, InlineData("LoadFiji"), InlineData("LoadTonga")]
    public void PickupsInQuickSuccessionPayEveryCoin(string load)
    {
        Map(load);
        // Three pickups 0.1 s apart overlap their count-ups, yet all 2 + 10 + 2 = 14 coins arrive.
        Eat("RegularFish");
        Do("wait 0.1");
        Eat("Cell_02");
        Do("wait 0.1");
        Eat("RegularFish");
        Do("wait 0.6");
        Assert.Equal("14", Text("CoinText"));
        Assert.Equal(14, Saved().TotalCoin);
    }

    [Theory, InlineData("LoadFiji"), InlineData("LoadTonga")]
    public void EachPickupKindPaysItsCoinsAndHealthAndASpinTokenIsSavedAtOnce(string load)
    {
        Map(load);
        Do("wait 10");
        int coins = 0;
        foreach ((string kind, int pay, float hp) in new[] { ("RegularFish", 2, 0.0225f), ("Fugu", 3, 0.0225f),
            ("Piranha", 5, 0.0225f), ("IkanLobak", 5, 0.0225f), ("Ring", 10, 0f), ("Cell_02", 10, 0f), ("PoisonFish", 0, -0.02f) })
        {
            float health = XScale("HealthbarFill");
            // The eaten clone compares equal to null, so eating removed it.
            Assert.True(Eat(kind) == null);
            Assert.Equal(health + hp, XScale("HealthbarFill"), 4);
            Do("wait 0.6");
            // The running total adds each kind's coins; the poison fish pays nothing and takes
            // 0.02 health.
            Assert.Equal(coins += pay, Saved().TotalCoin);
        }
        Assert.True(Eat("Spin") == null);
        // The spin token is saved without any wait and adds no coins.
        Assert.Equal(1, Saved().Amount_SpinToken);
        Assert.Equal(coins, Saved().TotalCoin);
    }
}
