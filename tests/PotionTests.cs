/*
 * Tests potion use, buying and pausing by sending scripted UI commands to a loaded map and reading
 * both live objects and Saved(), the stored save. WithPotions seeds one potion of each kind and
 * loads the map again. Tests without it start from Map with a coin amount, so using a potion at
 * zero opens the buy panel. Checking Saved() as well as on-screen text confirms that spending and
 * buying are written to the save, not only shown.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PotionTests : Play
{
    /// <summary>Reloads the map with one potion of each kind in the save.</summary>
    static void WithPotions(string map, int coins = 0)
    {
        Map(map, coins);
        Save.PotionAmount_Health = Save.PotionAmount_Shield = Save.PotionAmount_Dash = 1;
        // The counts are set after Map has run, so clicking the map's own load button again is
        // what starts a run that uses them.
        Do("click MenuManager " + map, "wait 0.05");
    }

    /// <summary>
    /// Both conditions must hold: the background has stopped scrolling and the jump button is
    /// disabled.
    /// </summary>
    static bool Paused => C<Rigidbody2D>("Background").velocity.x == 0f && !C<Button>("JumpButton").enabled;

    [Theory]
    [InlineData("LoadFiji")]
    [InlineData("LoadTonga")]
    public void UsingAPotionSpendsItAndAtZeroTheBuyPanelSellsOneAndResumes(string map)
    {
        WithPotions(map, 1000);
        // Twenty seconds of play lower the bar first, so the +0.2525 gain below is not capped at a
        // full bar.
        Do("wait 20");
        float health = XScale("HealthbarFill");
        Do("click HealthPotionButton UseHealthPotion");
        Assert.Equal(health + 0.2525f, XScale("HealthbarFill"), 4);
        Do("click ShieldPotionButton UseShieldPotion", "click DashPotionButton UseDashPotion", "wait 0.05");
        Assert.True(O("PlayerShield").activeSelf);
        // A dash runs game time at 1.8, compared to four decimals.
        Assert.Equal(1.8f, Time.timeScale, 4);
        Assert.Equal(0, Saved().PotionAmount_Health + Saved().PotionAmount_Shield + Saved().PotionAmount_Dash);
        Assert.Equal("0", Text("HealthPotionText"));

        // With the health count now at zero, the same click opens the buy panel instead of
        // healing.
        Do("click HealthPotionButton UseHealthPotion");
        Assert.True(O("BuyItemPanel").activeSelf);
        Assert.Equal("700", Text("ItemPriceText"));
        Assert.True(Paused);
        // The 0.6 s wait comes before any save is read after a purchase.
        Do("click BuyItemPanel BuyItem", "wait 0.6");
        Assert.Equal(1, Saved().PotionAmount_Health);
        Assert.Equal(300, Saved().TotalCoin);
        Assert.Equal("1", Text("HealthPotionText"));
        Do("click BuyItemPanel CloseBuyItemPanel", "wait 0.05");
        Assert.False(O("BuyItemPanel").activeSelf);
        Assert.False(Paused);
    }

    [Fact]
    public void HealthPotionFillsNoMoreThanAFullBar()
    {
        WithPotions("LoadFiji");
        // After one second the bar is still near full, so the potion's gain would overshoot and
        // the fill stays at exactly 1.
        Do("wait 1", "click HealthPotionButton UseHealthPotion");
        Assert.Equal(1f, XScale("HealthbarFill"));
    }

    [Fact]
    public void ShieldAndDashLastTenSecondsOfGameTime()
    {
        WithPotions("LoadFiji");
        // the dash runs game time at 1.8x, so ten seconds of it pass in about 5.6 s
        Do("click ShieldPotionButton UseShieldPotion", "click DashPotionButton UseDashPotion", "wait 5.4");
        // At 5.4 s both effects are still on and both buttons are locked; 0.3 s later, past the
        // roughly 5.6 s mark, they end and time returns to 1.
        Assert.True(O("PlayerShield").activeSelf);
        Assert.False(C<Button>("ShieldPotionButton").interactable || C<Button>("DashPotionButton").interactable);
        Assert.Equal(1.8f, Time.timeScale, 4);
        Do("wait 0.3");
        Assert.False(O("PlayerShield").activeSelf);
        Assert.True(C<Button>("ShieldPotionButton").interactable && C<Button>("DashPotionButton").interactable);
        Assert.Equal(1f, Time.timeScale);
    }

    [Theory, InlineData("LoadFiji"), InlineData("LoadTonga")]
    public void PausingDuringADashStopsGameTimeAndTheDashGoesOnAfter(string map)
    {
        WithPotions(map);
        // Setting isPauseTrue on the dash button drops game time to 0.
        Do("click DashPotionButton UseDashPotion", "wait 0.05", "set DashPotionButton isPauseTrue true", "wait 0.05");
        Assert.Equal(0f, Time.timeScale);
        // Twelve paused seconds is longer than the dash's real-time length, yet 1.8 comes back, so
        // the dash counts game time only.
        Do("wait 12", "set DashPotionButton isPauseTrue false", "wait 0.05");
        Assert.Equal(1.8f, Time.timeScale, 4);
    }

    [Theory]
    [InlineData("ShieldPotionButton UseShieldPotion", 500)]
    [InlineData("DashPotionButton UseDashPotion", 300)]
    public void BuyingAtExactlyTheShownPriceChargesItAll(string use, int price)
    {
        // No potions are seeded, so the use click opens the buy panel, and the coins exactly equal
        // the price.
        Map("LoadFiji", price);
        Do("click " + use);
        Assert.Equal(price.ToString(), Text("ItemPriceText"));
        Do("click BuyItemPanel BuyItem", "wait 0.6");
        Assert.Equal(0, Saved().TotalCoin);
        // Only the bought kind changes, so the sum is 1 for either row.
        Assert.Equal(1, Saved().PotionAmount_Shield + Saved().PotionAmount_Dash);
    }

    [Fact]
    public void BuyingWithTooFewCoinsOpensTheBuyGoldPromptAndChargesNothing()
    {
        // 299 is one coin short of the 300 dash price.
        Map("LoadFiji", 299);
        Do("click DashPotionButton UseDashPotion", "click BuyItemPanel BuyItem", "wait 0.6");
        Assert.True(O("WannaBuyCoinPanel").activeSelf);
        Assert.Equal(299, Save.TotalCoin);
        Assert.Equal("0", Text("DashPotionText"));
    }

    [Fact]
    public void PotionAtZeroInABossFightPausesOnlyTheBossAndClosingKeepsTheFight()
    {
        Map("LoadFiji");
        // By 32.6 s the boss fight is running; with no health potions the click opens the buy
        // panel.
        Do("wait 32.6", "click HealthPotionButton UseHealthPotion");
        Assert.True(C<NarwhalBoss>("Narwhal").isNarwhalPaused);
        Do("click BuyItemPanel CloseBuyItemPanel", "wait 0.05");
        Assert.False(C<NarwhalBoss>("Narwhal").isNarwhalPaused);
        // Closing the panel unpauses the narwhal while the healthbar stays in boss mode.
        Assert.True(C<HealthbarScript>("Healthbar").isBossActivated);
    }
}
