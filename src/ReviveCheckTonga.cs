/*
 * Gives a PlayerControllerTonga the same two revive options: a paid revive costing 500 coins and
 * an ad revive with no coin check. Update keeps the paid button clickable only while TotalCoin is
 * at least 500.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReviveCheckTonga : MonoBehaviour
{
    public GameObject Player;
    public Button RevivePaidButton;

    public void PaidRevive()
    {
        // Checked again on click because coins may have changed since the last Update; at 499
        // coins the purchase is skipped and the button is locked.
        if(GlobalManager.Instance.DATA.SaveData.TotalCoin >= 500)
        {
            Player.GetComponent<PlayerControllerTonga>().BuySomething(500);
            Player.GetComponent<PlayerControllerTonga>().PlayerRevived();
        }
        else if(GlobalManager.Instance.DATA.SaveData.TotalCoin < 500)
        {
            RevivePaidButton.interactable = false;
        }
    }

    public void AdRevived()
    {
        Player.GetComponent<PlayerControllerTonga>().PlayerRevived();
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
