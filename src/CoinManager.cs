using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Home coin total: a purchase takes its price off the saved TotalCoin and shows the new total.
/// </summary>
public class CoinManager : MonoBehaviour
{
    public Text CoinText;

    /// <summary>
    /// Only lowers TotalCoin in memory; PurchaseStage saves right after this call.
    /// </summary>
    public void PurchasedSomething(int price)
    {
        GlobalManager.Instance.DATA.SaveData.TotalCoin -= price;
        CoinText.text = GlobalManager.Instance.DATA.SaveData.TotalCoin.ToString();
    }
}
