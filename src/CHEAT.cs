using UnityEngine;

/// <summary>
/// Debug switch: setting GameOver in the inspector forces a game over once, and the flag then
/// resets itself.
/// </summary>
public class CHEAT : MonoBehaviour
{
    public GameObject Player;
    private PlayerController playerController;
    public bool GameOver;
    // Start is called before the first frame update
    void Start()
    {
        GameOver = false;
        playerController = Player.GetComponent<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
       if (GameOver)
        {
            playerController.PlayerGameOver();
            GameOver = false;
        }     
    }
}
