/*
 * Turns presses on this UI element into a held jump. Pointer down sets
 * PlayerController.JumpButtonPressed and raises the bubble sound; pointer up clears the flag and
 * lowers the sound. Both references are looked up in Start, so the handlers depend on Start having
 * run.
 */
using UnityEngine.EventSystems;
using UnityEngine;


public class PlayerJump : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public GameObject BubbleSoundGameObj;
    BubblingSound BubbleSoundManager;

    public GameObject player;
    PlayerController playerCon;
    void Start()
    {
        playerCon = player.GetComponent<PlayerController>();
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
