/*
 * Checks that a fresh home screen writes the default save at once and that a forced save survives
 * Host.Start and shows on the home screen.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class SaveTests : Play
{
    [Fact]
    public void NoSaveWritesTheDefaultAtOnceAndASaveComesBackInANewRun()
    {
        Home();
        Assert.Equal(123, Saved().gold);
        Save.TotalCoin = 777;
        Save.RecordMeter_java = 350;
        GlobalManager.Instance.DATA.SaveGameData(true);

        Host.Start();
        Home();
        Assert.Equal("777", Text("CoinText"));
        Assert.Equal("350M", Text("JavaMeter"));
    }
}
