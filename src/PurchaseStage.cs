/*
 * Handles island purchases on the home screen and hides the buy button of each island already
 * unlocked. PurchaseIsland matches the island name to a fixed price. With enough coins it unlocks
 * the island and charges through CoinManager; with too few it opens the coin shop. Update reads
 * the unlock flags from GlobalManager every frame, so a purchase hides its button on the next
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseStage : MonoBehaviour
{
    public Button BuyCoinBtn;
    public GameObject HomeCoinManager;
    public GameObject BuyBtnTonga;
    public GameObject BuyBtnJava;
    public GameObject BuyBtnEastAsia;
    public GameObject BuyBtnEurope;
    public GameObject BuyBtnMiddleEast;
    public GameObject BuyBtnNauru;

    /// <summary>
    /// Prices: tonga 1000, java 3000, eastasia 7000, europe 15000, middleeast 40000, nauru 100000.
    /// The check uses &gt;=, so exactly 1000 coins is enough for tonga. A name that matches no
    /// branch, including one in different letter case, does nothing.
    /// </summary>
    public void PurchaseIsland(string islandName)
    {
        if (islandName == "tonga")
        {
            if (GlobalManager.Instance.DATA.SaveData.TotalCoin >= 1000)
            {
                // Each branch sets the unlock flag, then charges through PurchasedSomething, then
                // saves.
                GlobalManager.Instance.DATA.SaveData.Unlocked_tonga = true;
                HomeCoinManager.GetComponent<CoinManager>().PurchasedSomething(1000);
                GlobalManager.Instance.DATA.SaveGameData(true);
            }else if(GlobalManager.Instance.DATA.SaveData.TotalCoin < 1000)
            {
                // With too few coins the shop opens instead and nothing is charged.
                BuyCoinBtn.GetComponent<SettingScript>().OpenShop();
            }
        }


        if (islandName == "java")
        {
            if (GlobalManager.Instance.DATA.SaveData.TotalCoin >= 3000)
            {
                GlobalManager.Instance.DATA.SaveData.Unlocked_java = true;
                HomeCoinManager.GetComponent<CoinManager>().PurchasedSomething(3000);
                GlobalManager.Instance.DATA.SaveGameData(true);
            }
            else if (GlobalManager.Instance.DATA.SaveData.TotalCoin < 3000)
            {
                BuyCoinBtn.GetComponent<SettingScript>().OpenShop();
            }
        }


        if (islandName == "eastasia")
        {
            if (GlobalManager.Instance.DATA.SaveData.TotalCoin >= 7000)
            {
                GlobalManager.Instance.DATA.SaveData.Unlocked_eastAsia = true;
                HomeCoinManager.GetComponent<CoinManager>().PurchasedSomething(7000);
                GlobalManager.Instance.DATA.SaveGameData(true);
            }
            else if (GlobalManager.Instance.DATA.SaveData.TotalCoin < 7000)
            {
                BuyCoinBtn.GetComponent<SettingScript>().OpenShop();
            }
        }


        if (islandName == "europe")
        {
            if (GlobalManager.Instance.DATA.SaveData.TotalCoin >= 15000)
            {
                GlobalManager.Instance.DATA.SaveData.Unlocked_europe = true;
                HomeCoinManager.GetComponent<CoinManager>().PurchasedSomething(15000);
                GlobalManager.Instance.DATA.SaveGameData(true);
            }
            else if (GlobalManager.Instance.DATA.SaveData.TotalCoin < 15000)
            {
                BuyCoinBtn.GetComponent<SettingScript>().OpenShop();
            }
        }


        if (islandName == "middleeast")
        {
            if (GlobalManager.Instance.DATA.SaveData.TotalCoin >= 40000)
            {
                GlobalManager.Instance.DATA.SaveData.Unlocked_middleEast = true;
                HomeCoinManager.GetComponent<CoinManager>().PurchasedSomething(40000);
                GlobalManager.Instance.DATA.SaveGameData(true);
            }
            else if (GlobalManager.Instance.DATA.SaveData.TotalCoin < 40000)
            {
                BuyCoinBtn.GetComponent<SettingScript>().OpenShop();
            }
        }


        if (islandName == "nauru")
        {
            if (GlobalManager.Instance.DATA.SaveData.TotalCoin >= 100000)
            {
                GlobalManager.Instance.DATA.SaveData.Unlocked_nauru = true;
                HomeCoinManager.GetComponent<CoinManager>().PurchasedSomething(100000);
                GlobalManager.Instance.DATA.SaveGameData(true);
            }
            else if (GlobalManager.Instance.DATA.SaveData.TotalCoin < 100000)
            {
                BuyCoinBtn.GetComponent<SettingScript>().OpenShop();
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Each frame the buy button of any unlocked island is hidden; nothing here shows a button
        // again.
        if(GlobalManager.Instance.DATA.SaveData.Unlocked_tonga == true)
        {
            BuyBtnTonga.SetActive(false);
        }

        if (GlobalManager.Instance.DATA.SaveData.Unlocked_java == true)
        {
            BuyBtnJava.SetActive(false);
        }

        if (GlobalManager.Instance.DATA.SaveData.Unlocked_eastAsia == true)
        {
            BuyBtnEastAsia.SetActive(false);
        }

        if (GlobalManager.Instance.DATA.SaveData.Unlocked_europe == true)
        {
            BuyBtnEurope.SetActive(false);
        }

        if (GlobalManager.Instance.DATA.SaveData.Unlocked_middleEast == true)
        {
            BuyBtnMiddleEast.SetActive(false);
        }

        if (GlobalManager.Instance.DATA.SaveData.Unlocked_nauru == true)
        {
            BuyBtnNauru.SetActive(false);
        }


        // Escape, which Android also sends for its back button, quits the app from this screen.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
}
