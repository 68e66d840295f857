using UnityEngine;

public class SaveManager : MonoBehaviour
{
    public static SaveManager Instance { get; set; }
    public SaveState SaveData;
    // The map being played, set by MenuManager when it loads one.
    public string CurrentMapNow;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        // Each Awake overwrites Instance, so it points to the newest SaveManager, which survives
        // scene loads.
        Instance = this;

        Screen.sleepTimeout = SleepTimeout.NeverSleep; //Disable device sleeping when application running
    }

    //Save an instance of SaveState
    public void SaveGameData(bool save)
    {
        PlayerPrefs.SetString("save", Helper.Serialize<SaveState>(SaveData));
    }

    //Load the save file
    public void Load()
    {
        // With no key, default state is written at once so later loads find a save.
        if (PlayerPrefs.HasKey("save"))
        {
            SaveData = Helper.Deserialize<SaveState>(PlayerPrefs.GetString("save"));
        }
        else
        {
            SaveData = new SaveState();
            SaveGameData(true);
            Debug.Log("No save file found, create a new one");
        }
    }
}
