using UnityEngine;

public class PlayVideo : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Plays a file from the StreamingAssets folder, and only on handheld platforms.
        Handheld.PlayFullScreenMovie("entrance.mp4");
    }
}
