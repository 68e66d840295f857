using UnityEngine;

/// <summary>
/// Holds a link to the player controller for the jump button.
/// </summary>
public class JumpButtonScript : MonoBehaviour
{

    public PlayerController playerControllerScript;
    public GameObject playerGameObject;
    // Start is called before the first frame update
    void Start()
    {
        // The field is overwritten here, so whatever was set in the Inspector is replaced by the
        // component found on playerGameObject.
        playerControllerScript = playerGameObject.GetComponent<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Ngehe() {
        Debug.Log("nganu");
    }
}
