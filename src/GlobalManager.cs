using UnityEngine;

/// <summary>
/// Holds the save for every scene: DATA is the SaveManager beside it, loaded when this starts.
/// </summary>
public class GlobalManager : MonoBehaviour
{
    public static GlobalManager Instance;
    public SaveManager DATA;

    void Awake()
    {
        // Kept across scene loads like the SaveManager, so the save is loaded once a run.
        Instance = this;
        DontDestroyOnLoad(gameObject);
        DATA = GetComponent<SaveManager>();
        DATA.Load();
    }
}
