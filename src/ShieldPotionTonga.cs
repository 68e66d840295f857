/*
 * Spends shield potions like ShieldPotion, but opens the buy panel through BuyItemScriptTonga.
 * Start loads the saved count into a label, and each use decrements and saves it, disables this
 * button and activates the shield with its ten-second timer.
 */
using UnityEngine.UI;
using UnityEngine;

public class ShieldPotionTonga : MonoBehaviour {


	public Text ShieldPotionIndicatorText;
	public int ShieldPotionQty;
	public GameObject PlayerShield;
	public GameObject BuyItemPanel;
	// Use this for initialization
	void Start () {
		ShieldPotionQty = GlobalManager.Instance.DATA.SaveData.PotionAmount_Shield;
		ShieldPotionIndicatorText.text = ShieldPotionQty.ToString();
	}

	public void UseShieldPotion() {
		if (ShieldPotionQty > 0) {
			ShieldPotionQty -= 1;
			GlobalManager.Instance.DATA.SaveData.PotionAmount_Shield = ShieldPotionQty;
			GlobalManager.Instance.DATA.SaveGameData (true);
			ShieldPotionIndicatorText.text = ShieldPotionQty.ToString ();
			gameObject.GetComponent<Button>().interactable = false;
			PlayerShield.SetActive (true);
			PlayerShield.GetComponent<ShieldAutoDestruct> ().InvokeSelfDestruct();
		} else if (ShieldPotionQty == 0) {
			// Reached only when the count is exactly zero; a negative count matches neither
			// branch, so the call does nothing.
			BuyItemPanel.GetComponent<BuyItemScriptTonga>().OpenBuyItemPanel("shield");
		}
	}

	public void PurchasedShield() {
		ShieldPotionQty += 1;
		ShieldPotionIndicatorText.text = ShieldPotionQty.ToString ();
	}
}
