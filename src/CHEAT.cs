using UnityEngine;

/// <summary>
/// Debug switch: setting GameOver in the inspector forces a game over once, and the flag then
/// resets itself.
/// </summary>
public class CHEAT : MonoBehaviour
{
    public GameObject Player;
    private PlayerController PlayerControllerX;
    public bool GameOver;
    // Start is called before the first frame update
    void Start()
    {
        GameOver = false;
        PlayerControllerX = Player.GetComponent<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
       if (GameOver)
        {
            PlayerControllerX.PlayerGameOver();
            GameOver = false;
        }     
    }
}
