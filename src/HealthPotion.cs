/*
 * Handles health potions: Start loads the saved count into HealthPotionQty and its label,
 * UseHealthPotion spends one, saves the new count and passes 0.2525 to HealthbarScript.AddHealth
 * (or opens the buy panel at zero), and PurchasedHealth adds one.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthPotion : MonoBehaviour {
    public Text HealthPotionIndicatorText;
    public int HealthPotionQty;

    public GameObject PlayerHealthbar;
    private HealthbarScript PlayerHealthbarScript;
    public GameObject BuyItemPanel;

    // Start is called before the first frame update
    void Start()
    {
        PlayerHealthbarScript = PlayerHealthbar.GetComponent<HealthbarScript>();
        HealthPotionQty = GlobalManager.Instance.DATA.SaveData.PotionAmount_Health;
        HealthPotionIndicatorText.text = HealthPotionQty.ToString();
    }

    public void UseHealthPotion() {
        // A negative count matches neither branch, so the call does nothing.
        if(HealthPotionQty > 0) {
            HealthPotionQty--;

            GlobalManager.Instance.DATA.SaveData.PotionAmount_Health = HealthPotionQty;
            GlobalManager.Instance.DATA.SaveGameData(true);

            HealthPotionIndicatorText.text = HealthPotionQty.ToString();
            PlayerHealthbarScript.AddHealth(0.2525f);
        }
        else if (HealthPotionQty == 0) {
            BuyItemPanel.GetComponent<BuyItemScript>().OpenBuyItemPanel("health");
        }
        
    }

    public void PurchasedHealth() {
        // Only the field and label change here; the saved amount catches up the next time
        // UseHealthPotion writes HealthPotionQty.
        HealthPotionQty++;
        HealthPotionIndicatorText.text = HealthPotionQty.ToString();
    }
}
