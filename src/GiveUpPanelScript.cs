using UnityEngine;

/// <summary>
/// The give-up panel's countdown bar. Each time the panel opens after a game over the bar starts
/// full and empties over GiveUpSeconds; when it is empty the run is given up, unless the give-up
/// button has given it up already.
/// </summary>
public class GiveUpPanelScript : MonoBehaviour
{
    public GameObject Player;
    public float GiveUpSeconds = 5f;
    float giveUpBarFill;
    bool isCountingDown;

    void OnEnable()
    {
        giveUpBarFill = 1f;
        isCountingDown = true;
        transform.localScale = new Vector3(giveUpBarFill, 1f, 1f);
    }

    void Update()
    {
        if (isCountingDown && !Player.GetComponent<PlayerController>().diePanel.activeSelf)
        {
            giveUpBarFill -= Time.deltaTime / GiveUpSeconds;
            if (giveUpBarFill <= 0f)
            {
                giveUpBarFill = 0f;
                isCountingDown = false;
                Player.GetComponent<PlayerController>().GiveUp();
            }
            transform.localScale = new Vector3(giveUpBarFill, 1f, 1f);
        }
    }

    /// <summary>
    /// Called on revive: the countdown stops, and the next opening starts a full one.
    /// </summary>
    public void CancelGiveUpPanelScript()
    {
        isCountingDown = false;
    }
}
