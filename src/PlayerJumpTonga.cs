/*
 * Gives PlayerControllerTonga the same held-jump input. Pointer down sets JumpButtonPressed and
 * raises the bubble volume, and pointer up clears the flag and lowers the volume. The controller's
 * FixedUpdate reads the flag each physics step and can also clear it.
 */
using UnityEngine.EventSystems;
using UnityEngine;


public class PlayerJumpTonga : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public GameObject BubbleSoundGameObj;
    BubblingSound BubbleSoundManager;

    public GameObject player;
    PlayerControllerTonga playerCon;
    void Start()
    {
        playerCon = player.GetComponent<PlayerControllerTonga>();
        BubbleSoundManager = BubbleSoundGameObj.GetComponent<BubblingSound>();
    }

    
    public void OnPointerDown(PointerEventData eventData)
    {
        Debug.Log("up!");
        playerCon.JumpButtonPressed = true;
        BubbleSoundManager.BubbleVolumeUp();
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        Debug.Log("down!");
        playerCon.JumpButtonPressed = false;
        BubbleSoundManager.BubbleVolumeDown();
    }
}
