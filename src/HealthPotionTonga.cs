/*
 * Handles health potions on the Tonga map: Start loads the saved count into the field and label,
 * UseHealthPotion spends one, saves and heals through HealthbarScriptTonga (or opens
 * BuyItemScriptTonga's panel at zero), and PurchasedHealth adds one.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthPotionTonga : MonoBehaviour {
    public Text HealthPotionIndicatorText;
    public int HealthPotionQty;

    public GameObject PlayerHealthbar;
    private HealthbarScriptTonga PlayerHealthbarScript;
    public GameObject BuyItemPanel;

    // Start is called before the first frame update
    void Start()
    {
        PlayerHealthbarScript = PlayerHealthbar.GetComponent<HealthbarScriptTonga>();
        HealthPotionQty = GlobalManager.Instance.DATA.SaveData.PotionAmount_Health;
        HealthPotionIndicatorText.text = HealthPotionQty.ToString();
    }

    public void UseHealthPotion() {
        // Example: at fill 0.9, 0.9 + 0.2525 exceeds 1.0, so AddHealth clamps to a full bar; the
        // potion is still spent and saved.
        if(HealthPotionQty > 0) {
            HealthPotionQty--;

            GlobalManager.Instance.DATA.SaveData.PotionAmount_Health = HealthPotionQty;
            GlobalManager.Instance.DATA.SaveGameData(true);

            HealthPotionIndicatorText.text = HealthPotionQty.ToString();
            PlayerHealthbarScript.AddHealth(0.2525f);
        }
        else if (HealthPotionQty == 0) {
            BuyItemPanel.GetComponent<BuyItemScriptTonga>().OpenBuyItemPanel("health");
        }
        
    }

    public void PurchasedHealth() {
        // Only the field and label change; the saved amount catches up the next time a potion is
        // used.
        HealthPotionQty++;
        HealthPotionIndicatorText.text = HealthPotionQty.ToString();
    }
}
