/*
 * Handles the two revive options for a PlayerController: a paid revive costing 500 coins and an ad
 * revive with no coin check. Update keeps the paid button clickable only while TotalCoin is at
 * least 500.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReviveCheck : MonoBehaviour
{
    public GameObject Player;
    public Button RevivePaidButton;

    public void PaidRevive()
    {
        // Checked again on click because coins may have changed since the last Update; with 499
        // coins nothing is bought and the button is locked.
        if(GlobalManager.Instance.DATA.SaveData.TotalCoin >= 500)
        {
            Player.GetComponent<PlayerController>().BuySomething(500);
            Player.GetComponent<PlayerController>().PlayerRevived();
        }
        else if(GlobalManager.Instance.DATA.SaveData.TotalCoin < 500)
        {
            RevivePaidButton.interactable = false;
        }
    }

    public void AdRevived()
    {
        Player.GetComponent<PlayerController>().PlayerRevived();
    }

    private void Update()
    {
        if(GlobalManager.Instance.DATA.SaveData.TotalCoin >= 500)
        {
            RevivePaidButton.interactable = true;
        }
        else if(GlobalManager.Instance.DATA.SaveData.TotalCoin < 500)
        {
            RevivePaidButton.interactable = false;
        }
    }
}
