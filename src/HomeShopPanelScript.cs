/*
 * Each Start adds one to HowMuchSession in save data and saves it at once, then disables the
 * buy-coin button until ActivateBuyCoinBtn re-enables it.
 */
using UnityEngine;
using UnityEngine.UI;
using Gamekit2D;

public class HomeShopPanelScript : MonoBehaviour {

    public GameObject BuyCoinBtn;
 

    // Start is called before the first frame update
    void Start()
    {
        GlobalManager.Instance.DATA.SaveData.HowMuchSession++;
        GlobalManager.Instance.DATA.SaveGameData(true);
        DeactiveBuyCoinBtn();
    }

    //----Buy Coin---
    public void ActivateBuyCoinBtn() {
        BuyCoinBtn.GetComponent<Button>().interactable = true;
    }

    public void DeactiveBuyCoinBtn() {
        BuyCoinBtn.GetComponent<Button>().interactable = false;

    }
}
