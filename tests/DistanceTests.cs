/*
 * Checks the distance meter on each map: it gains one meter per half second on both meter texts,
 * it raises the boss alert at the boss distance, and it sets when each map's record is written to
 * the save.
 */
using Xunit;

public class DistanceTests : Play
{
    /// <summary>
    /// Any load name other than Fiji or Java reads Tonga's record.
    /// </summary>
    static int Record(string load, SaveState save) => load switch
    {
        "LoadFiji" => save.RecordMeter_fiji,
        "LoadJava" => save.RecordMeter_java,
        _ => save.RecordMeter_tonga,
    };

    [Theory, InlineData("LoadFiji"), InlineData("LoadTonga")]
    public void OneMeterEveryHalfSecondOnBothTextsAndTheBossAlertAtMeetBossAt(string load)
    {
        Map(load);
        // At 24.4 s both texts read 49 m and there is no alert; at 24.9 s the meter reads 50 m and
        // the alert is on.
        Do("wait 24.4");
        Assert.Equal("49 m", Text("MeterText"));
        Assert.Equal("49 m", Text("MeterSwam"));
        Assert.False(O("BossAlert").activeSelf);
        Do("wait 0.5");
        Assert.Equal("50 m", Text("MeterSwam"));
        Assert.True(O("BossAlert").activeSelf);
    }

    [Theory, InlineData("LoadFiji"), InlineData("LoadTonga"), InlineData("LoadJava")]
    public void TheMapsRecordIsSavedAtEachHundredMetersAndExactlyAtGameOver(string load)
    {
        Map(load);
        // Nothing has been saved at 49.2 s; by 50.2 s the 100 m mark has written 100.
        Do("wait 49.2");
        Assert.Equal(0, Record(load, Saved()));
        Do("wait 1");
        Assert.Equal(100, Record(load, Saved()));
        // Game over writes the exact 101 m, not only the last full hundred.
        Do("click Player PlayerGameOver", "wait 0.5");
        Assert.Equal("101 m", Text("MeterText"));
        Assert.Equal(101, Record(load, Saved()));
    }

    [Fact]
    public void GameOverKeepsAHigherRecord()
    {
        Map("LoadJava");
        // This is set after the map loads; 10 s of swimming gives about 20 m at two meters a
        // second, well under 30.
        Save.RecordMeter_java = 30;
        Do("wait 10", "click Player PlayerGameOver", "wait 0.5");
        Assert.Equal(30, Save.RecordMeter_java);
    }

    // A boss win at 21 m saves Fiji's record there, and only there.
    [Theory, InlineData("LoadFiji", 21), InlineData("LoadJava", 5)]
    public void ABossWinSavesFijisRecordOnlyOnFiji(string load, int fiji)
    {
        Map(load);
        Save.RecordMeter_fiji = 5;
        // Writing the save first means Saved reads 5 back unless the win writes over it.
        GlobalManager.Instance.DATA.SaveGameData(true);
        Do("wait 10", "click GameManager ContinueNextBoss");
        Assert.Equal(fiji, Saved().RecordMeter_fiji);
    }
}
