using UnityEngine;

public class SaveManager : MonoBehaviour
{
    public static SaveManager Instance { get; set; }
    public SaveState state;

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        // Each Awake overwrites Instance, so it points to the newest SaveManager, which survives
        // scene loads.
        Instance = this;

        Screen.sleepTimeout = SleepTimeout.NeverSleep; //Disable device sleeping when application running
    }

    //Save an instance of SaveState
    public void Save()
    {
        PlayerPrefs.SetString("save", Helper.Serialize<SaveState>(state));
    }

    //Load the save file
    public void Load()
    {
        // With no key, default state is written at once so later loads find a save.
        if (PlayerPrefs.HasKey("save"))
        {
            state = Helper.Deserialize<SaveState>(PlayerPrefs.GetString("save"));
        }
        else
        {
            state = new SaveState();
            Save();
            Debug.Log("No save file found, create a new one");
        }
    }
}
