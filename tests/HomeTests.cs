/*
 * Plays the Home scene: what loading it resets and shows, buying regions with coins, the panels
 * that fade in and out with the dark backdrop, the shop sections, the click sound, and quests
 * unlocking, being saved and being claimed. Tests change the save in memory through Save and read
 * the file through Saved, so an assertion on Saved shows that the code wrote the save, not only
 * that it changed the value.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeTests : Play
{
    /// <summary>
    /// Map names in the order their records are set and checked; each has a "&lt;name&gt;Meter"
    /// text on Home.
    /// </summary>
    static readonly string[] Maps = { "Fiji", "Tonga", "Java", "EastAsia", "Europe", "MiddleEast", "Nauru" };

    /// <summary>
    /// Lists the buy buttons that Home has hidden, which is what a bought region shows.
    /// </summary>
    static string[] HiddenBuyButtons() =>
        Engine.Objects.Where(o => o.name.StartsWith("BuyBtn") && !o.activeSelf).Select(o => o.name).ToArray();

    [Fact]
    public void HomeResetsTimeShowsEachRecordAndTheCoinsCountsASessionAndLocksBuyCoin()
    {
        Home();
        Save.PotionAmount_Dash = 1;
        Save.TotalCoin = 42;
        Save.returningPlayer = true;
        Do("click MenuManager LoadFiji", "wait 0.05", "click DashPotionButton UseDashPotion", "wait 0.05");
        // The dash potion speeds time up to 1.8 during the map.
        Assert.Equal(1.8f, Time.timeScale, 3);
        for (int i = 0; i < 7; i++)
            typeof(SaveState).GetField("RecordMeter_" + char.ToLower(Maps[i][0]) + Maps[i][1..]).SetValue(Save, 10 + i);
        Do("click MenuManager LoadHome", "wait 0.05");

        // Loading Home sets time back to 1 and shows each record followed by "M", such as "10M"
        // for Fiji.
        Assert.Equal(1f, Time.timeScale);
        for (int i = 0; i < 7; i++) Assert.Equal(10 + i + "M", Text(Maps[i] + "Meter"));
        Assert.Equal("42", Text("CoinText"));
        // Home has now been loaded twice, and the saved session count is 2.
        Assert.Equal(2, Saved().HowMuchSession);
        // The buy-coin button stays locked until ActivateBuyCoinBtn is called.
        Assert.False(C<Button>("BuyCoinBtn").interactable);
        Do("click HomeShopPanel ActivateBuyCoinBtn");
        Assert.True(C<Button>("BuyCoinBtn").interactable);
    }

    [Theory]
    [InlineData("tonga", "Tonga", 1000)]
    [InlineData("java", "Java", 3000)]
    [InlineData("eastasia", "EastAsia", 7000)]
    [InlineData("europe", "Europe", 15000)]
    [InlineData("middleeast", "MiddleEast", 40000)]
    [InlineData("nauru", "Nauru", 100000)]
    public void OneCoinShortOpensTheShopAndTheExactPriceUnlocksOnlyThatRegionForGood(string region, string map, int price)
    {
        Home();
        Save.TotalCoin = price - 1;
        // One coin short of the price, the shop opens instead; nothing is charged and no button is
        // hidden.
        Do("click MenuManager LoadHome", "wait 0.05", "click PurchaseStage PurchaseIsland " + region, "wait 0.02");
        Assert.True(O("ShopPanel").activeSelf);
        Assert.Equal(price - 1, Save.TotalCoin);
        Assert.Empty(HiddenBuyButtons());

        Save.TotalCoin = price;
        Do("click PurchaseStage PurchaseIsland " + region);
        // The coin text drops to 0 at once, and 0.02 s later the buy button for that region, and
        // only that one, is hidden.
        Assert.Equal("0", Text("CoinText"));
        Do("wait 0.02");
        Assert.Equal(new[] { "BuyBtn" + map }, HiddenBuyButtons());
        // Starting the host again reads the same save file, because the environment variable still
        // names it, and the purchase is still there.
        Host.Start();
        Home();
        Assert.Equal(0, Save.TotalCoin);
        Assert.Equal(new[] { "BuyBtn" + map }, HiddenBuyButtons());
    }

    [Fact]
    public void AnUnknownRegionChangesNothingAndEscapeOnHomeQuits()
    {
        Home();
        Save.TotalCoin = 100000;
        // "fiji" is not one of the priced regions, so even 100000 coins buy nothing and the shop
        // does not open.
        Do("click PurchaseStage PurchaseIsland fiji", "wait 0.02");
        Assert.Equal(100000, Save.TotalCoin);
        Assert.Empty(HiddenBuyButtons());
        Assert.False(O("ShopPanel").activeSelf || Engine.QuitRequested);
        // On Home, Escape asks the engine to quit.
        Do("key Escape", "wait 0.02");
        Assert.True(Engine.QuitRequested);
    }

    [Theory]
    [InlineData("Setting", "SettingPanel", "SettingPanelAnim")]
    [InlineData("Aquarium", "AquariumPanel", "AquariumPanelAnim")]
    [InlineData("FishUpgrade", "FishUpgradePanel", "FishShopPanel")]
    [InlineData("Shop", "ShopPanel", "ShopPanelAnim")]
    [InlineData("DailyReward", "DailyRewardPanel", "PanelAnimation")]
    [InlineData("DailyCoin", "DailyCoinPanel", "DailyCoinPanel")]
    [InlineData("QuestPanel", "QuestPanel", "QuestPanelAnim")]
    public void APanelFadesInWithTheBackdropAndBothHideOneSecondAfterClosing(string name, string panel, string anim)
    {
        Home();
        // Each panel opens with its own animation state while Darkbg fades in; the state names
        // vary, so FishUpgrade plays FishShopPanel.
        Do("click BuyCoinBtn Open" + name);
        Assert.True(O(panel).activeSelf && O("Darkbg").activeSelf);
        Assert.Equal(anim, C<Animator>(panel).state);
        Assert.Equal("DarkbgFadeIn", C<Animator>("Darkbg").state);
        Do("click BuyCoinBtn Close" + name, "wait 0.95");
        // 0.95 s after closing, both play their Out states and are still shown; by 1.05 s both are
        // hidden.
        Assert.Equal(anim + "Out", C<Animator>(panel).state);
        Assert.Equal("DarkbgFadeOut", C<Animator>("Darkbg").state);
        Assert.True(O(panel).activeSelf && O("Darkbg").activeSelf);
        Do("wait 0.1");
        Assert.False(O(panel).activeSelf || O("Darkbg").activeSelf);
    }

    [Fact]
    public void DailyRewardLocksBuyCoinWhileOpenTheShopShowsOneSectionAndAClickSoundsOnce()
    {
        Home();
        Do("click HomeShopPanel ActivateBuyCoinBtn", "click BuyCoinBtn OpenDailyReward");
        // The buy-coin button is locked while the daily reward panel is open and unlocked once it
        // closes.
        Assert.False(C<Button>("BuyCoinBtn").interactable);
        Do("click BuyCoinBtn CloseDailyReward");
        Assert.True(C<Button>("BuyCoinBtn").interactable);

        string[] sections = { "CoinSectionPanel", "GemsSectionPanel", "SupplySectionPanel", "ExchangePanel" };
        string Shown() => string.Join(",", sections.Where(s => O(s).activeSelf));
        Do("click BuyCoinBtn OpenShop", "wait 0.02");
        // The shop opens showing only the coin section.
        Assert.Equal("CoinSectionPanel", Shown());
        // every section opened once after each other one
        foreach (char c in "GCSCEGSGESEC")
        {
            // The letter picks the section by its position in "CGSE", so 'G' gives
            // GemsSectionPanel.
            string s = sections["CGSE".IndexOf(c)];
            // Cutting "SectionPanel" and then "Panel" gives the method name: CoinSectionPanel
            // becomes OpenCoinSection, and ExchangePanel becomes OpenExchangeSection.
            Do("click ShopPanel Open" + s.Replace("SectionPanel", "").Replace("Panel", "") + "Section");
            Assert.Equal(s, Shown());
        }

        Do("click ClickSound PlayClickSFXSingle");
        // One call plays the Click sound exactly once.
        Assert.Equal(1, C<AudioSource>("ClickSound").plays);
        Assert.Equal("Click", C<AudioSource>("ClickSound").lastPlayed.name);
    }

    [Fact]
    public void AReachedQuestIsSavedAndPoppedUpAndClaimingSavesAndSwapsToTheClaimedMark()
    {
        Home();
        // A 500 m record on Fiji meets quest 1; within 0.02 s the quest is saved as claimable and
        // the notice slides in.
        Save.RecordMeter_fiji = 500;
        Do("wait 0.02");
        Assert.True(Saved().Quest1CanBeClaimed);
        Assert.True(O("QuestAchievedPanel").activeSelf);
        Assert.Equal("QuestNotifTop", C<Animator>("QuestAchievedPanel").state);
        Assert.True(C<Button>("QuestButton1").interactable);

        Do("click QuestManager Quest1Clalimed");
        Assert.True(Saved().Quest1Claimed);
        Assert.False(C<Button>("QuestButton1").interactable);
        // Claiming saves at once and swaps the button's sprite; 0.02 s later the button gives way
        // to its claimed mark.
        Assert.Equal("QuestClaimed", C<Image>("QuestButton1").sprite.name);
        Do("wait 0.02");
        Assert.False(O("QuestButton1").activeSelf);
        Assert.True(O("QuestBtn1Claimed").activeSelf);
    }

    [Theory]
    [InlineData(1, "RecordMeter_fiji", 500)]
    [InlineData(2, "RecordMeter_tonga", 1000)]
    [InlineData(3, "RecordMeter_eastAsia", 5000)]
    [InlineData(4, "RecordMeter_java", 10000)]
    [InlineData(5, "RocketFired", 10)]
    [InlineData(6, "RocketFired", 50)]
    [InlineData(7, "RocketFired", 200)]
    [InlineData(8, "RocketFired", 2000)]
    [InlineData(9, "LaserFired", 10)]
    [InlineData(10, "LaserFired", 20)]
    [InlineData(11, "LaserFired", 40)]
    [InlineData(12, "LaserFired", 100)]
    [InlineData(13, "Amount_SpinToken", 10)]
    [InlineData(14, "Amount_SpinToken", 25)]
    [InlineData(15, "Amount_SpinToken", 100)]
    [InlineData(16, "Amount_SpinToken", 300)]
    public void AQuestOpensAtItsThresholdAndOnceClaimedIsNotOfferedAgain(int n, string counter, int at)
    {
        Home();
        // One below the threshold leaves the quest button locked, and reaching the threshold
        // exactly unlocks it.
        typeof(SaveState).GetField(counter).SetValue(Save, at - 1);
        Do("wait 0.02");
        Assert.False(C<Button>("QuestButton" + n).interactable);
        typeof(SaveState).GetField(counter).SetValue(Save, at);
        Do("wait 0.02");
        Assert.True(C<Button>("QuestButton" + n).interactable);

        // After the claim, QuestAchievedOK closes the notice.
        Do("click QuestManager Quest" + n + "Clalimed", "click QuestChecker QuestAchievedOK", "wait 0.05");
        Assert.Equal("QuestNotifTopClosed", C<Animator>("QuestAchievedPanel").state);
        Assert.False(O("QuestButton" + n).activeSelf);
        Assert.True(O("QuestBtn" + n + "Claimed").activeSelf);
    }

    [Fact]
    public void ASecondQuestCheckerRemovesItselfWhenHomeLoadsAgain()
    {
        Home();
        GameObject first = O("QuestChecker");
        // After two more Home loads only one QuestChecker exists, and it is the first one.
        Do("click MenuManager LoadHome", "wait 0.05", "click MenuManager LoadHome", "wait 0.05");
        Assert.Same(first, Engine.Objects.Single(o => o.name == "QuestChecker"));
    }
}
