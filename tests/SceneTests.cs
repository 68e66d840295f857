/*
 * Drives MenuManager's load and replay buttons. After each click it checks the load panel, the map
 * tag in DATA.CurrentMapNow, and the scene that becomes active after a short wait. Each row pairs
 * a button with a scene suffix and an expected tag. A null tag, as for Tonga, skips the tag check.
 * Further tests cover banner removal on replay, saving on LoadHome and the timed credits sequence.
 */
using UnityEngine;
using Xunit;

public class SceneTests : Play
{
    static string Tag => GlobalManager.Instance.DATA.CurrentMapNow;

    [Theory]
    [InlineData("LoadFiji", "Fiji", "fiji")]
    [InlineData("LoadTonga", "Tonga", null)]
    [InlineData("LoadJava", "Java", "java")]
    [InlineData("LoadEastAsia", "EastAsia", "eastasia")]
    [InlineData("LoadMoskau", "Europe", "europe")]
    [InlineData("LoadMiddleEast", "MiddleEast", "middleeast")]
    [InlineData("LoadNauru", "Nauru", "nauru")]
    public void AMapButtonShowsTheLoadPanelTagsTheMapAndLoadsItsScene(string load, string map, string tag)
    {
        Home();
        Do("click MenuManager " + load);
        Assert.True(O("LoadPanel").activeSelf);
        // Tag is read right after the click, before the wait that lets the scene change.
        if (tag != null) Assert.Equal(tag, Tag);
        Do("wait 0.02");
        // Scene names are "Gameplay_" plus the map, so LoadMoskau and ReplayMoskau end in Europe.
        Assert.Equal("Gameplay_" + map, Engine.ActiveScene);
    }

    [Theory]
    [InlineData("LoadLevel", "Fiji", "fiji")]
    [InlineData("ReplayTonga", "Tonga", null)]
    [InlineData("ReplayJava", "Java", "java")]
    [InlineData("ReplayEastAsia", "EastAsia", "eastasia")]
    [InlineData("ReplayMoskau", "Europe", "europe")]
    [InlineData("ReplayMiddleEast", "MiddleEast", "middleeast")]
    [InlineData("ReplayNauru", "Nauru", "nauru")]
    public void AReplayRemovesTheBannerBeforeLoadingAndTagsTheMap(string replay, string map, string tag)
    {
        Map("LoadTonga");
        GameplayAdManager ads = C<GameplayAdManager>("GameplayAdManager");
        ads.ShowBanner();
        Do("click MenuManager " + replay);
        // The banner is already gone right after the click, before the scene changes.
        Assert.False(ads.BannerShown);
        if (tag != null) Assert.Equal(tag, Tag);
        Do("wait 0.02");
        Assert.Equal("Gameplay_" + map, Engine.ActiveScene);
    }

    [Fact]
    public void LoadHomeSavesBeforeLeavingTheMap()
    {
        Map("LoadFiji");
        Save.RecordMeter_europe = 350;
        Do("click MenuManager LoadHome");
        // The save is read before any wait, so it must be written before the map is left.
        Assert.Equal(350, Saved().RecordMeter_europe);
        Do("wait 0.02");
        Assert.Equal("Home", Engine.ActiveScene);
    }

    [Fact]
    public void MenuAsksForTheVideoAndCreditsDropTheBackdropAt1_5sShowTextAt10sAndGoHome()
    {
        // Log returns the output of the given commands, which must include the movie request.
        Assert.Contains("PlayFullScreenMovie entrance.mp4", Log("click MainMenu LoadSceneAsync Home", "wait 0.02"));
        Do("click MenuManager LoadCredit", "wait 0.03");
        Assert.Equal("CreditNew", Engine.ActiveScene);
        // 0.03 + 1.45 = 1.48 s, so the backdrop is still there; at 1.58 s it is gone, bracketing
        // 1.5 s.
        Do("wait 1.45");
        Assert.NotNull(O("BlackBg"));
        Do("wait 0.1");
        Assert.Null(O("BlackBg"));
        // At 1.58 + 8.35 = 9.93 s the text is hidden, and at 10.13 s it is shown.
        Do("wait 8.35");
        Assert.False(O("GroupText").activeSelf);
        Do("wait 0.2");
        Assert.True(O("GroupText").activeSelf);
        Do("click CreditWait LoadHomeScene", "wait 0.02");
        Assert.Equal("Home", Engine.ActiveScene);
    }
}
