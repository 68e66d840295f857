// Shared steps for the tests: each test starts the example host afresh on its own save file and
// plays through the scenes as the example builds them.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play : IDisposable
{
    readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

    protected Play()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        UnityEngine.Random.InitState(7);
        Host.Start();
    }

    public void Dispose()
    {
        Engine.Reset();
        File.Delete(prefsFile);
    }

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Host.Execute(command);
    }

    protected static GameObject O(string name) => Scenes.Find(name);

    protected static T C<T>(string name) => Scenes.Find(name).GetComponent<T>();

    protected static string Text(string name) => C<UnityEngine.UI.Text>(name).text;

    protected static float XScale(string name) => O(name).transform.localScale.x;

    protected static SaveState Save => GlobalManager.Instance.DATA.SaveData;

    /// <summary>The save as the file holds it, read back through a new run's SaveManager.</summary>
    protected static SaveState Saved() => Helper.Deserialize<SaveState>(PlayerPrefsFile());

    static string PlayerPrefsFile() =>
        System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<string, string>>(
            File.ReadAllText(Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")))["save"];

    protected static void Home() => Do("click MainMenu LoadSceneAsync Home", "wait 0.05");

    /// <summary>From Home into a map, as its button does ("LoadFiji", "LoadTonga", ...).</summary>
    protected static void Map(string load, int coins = 0)
    {
        Home();
        Save.TotalCoin = coins;
        Save.returningPlayer = true;
        Do("click MenuManager " + load, "wait 0.05");
    }

    /// <summary>A clone of the scene's prefab, as a spawner makes it.</summary>
    protected static GameObject Spawn(string prefab, float x = 0f, float y = 0f) =>
        UnityEngine.Object.Instantiate(O(prefab), new Vector3(x, y, 0f), Quaternion.identity);

    protected static string Log(params string[] commands)
    {
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try { Do(commands); }
        finally { Console.SetOut(console); }
        return log.ToString();
    }
}
