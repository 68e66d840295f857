/*
 * Drives the potion shop panel using the PlayerControllerTonga, HealthbarScriptTonga and Tonga
 * potion components. Opening the panel calls the player's PauseBossActive when the healthbar says
 * a boss is active, or PauseTheGame otherwise, and loads the picture, label and price of the
 * requested potion. BuyItem handles the remembered potion if the player's coins cover the price.
 * It calls the potion's Purchased method, hands the price to BuySomething, and writes the potion's
 * new count to the save data and saves it; otherwise the prompt to get more coins appears. Closing
 * resumes with the matching call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class BuyItemScriptTonga : MonoBehaviour
{
    public GameObject BuyItemPanel;
    public GameObject BuyItemInnerPanel;
    public GameObject WannaBuyCoinPanel;
    public GameObject GoldCoinShopPanel;
    public GameObject PlayerObj;
    public GameObject PlayerHealthbarObj;

    public Sprite HealthPotionImg;
    public Sprite ShieldPotionImg;
    public Sprite DashPotionImg;

    public Image PlaceholderImage;
    public Text ItemPriceText;
    public Text ItemNameText;

    public GameObject HealthPotionObj;
    public GameObject ShieldPotionObj;
    public GameObject DashPotionObj;

    private string itemNameFromBtn;
    
    /// <summary>
    /// Only OpenBuyItemPanel assigns this; it is the threshold BuyItem tests the coins against.
    /// </summary>
    private int itemPrice;

    private int KurangiCoinSebanyak;


    /// <summary>
    /// 1 is shield, 2 is dash and 3 is health. Until a panel has been opened it is 0, and BuyItem
    /// falls through to default.
    /// </summary>
    int item;

    

    /// <summary>
    /// Coins equal to the price are enough: 700 coins buy health (700), but 299 coins only open the
    /// coin prompt for dash (300). Each click attempts one more purchase while the panel is open.
    /// </summary>
    public void BuyItem()
    {
        switch (item)
        {
            case 1:
                Debug.Log("you buy shield");
                if (PlayerObj.GetComponent<PlayerControllerTonga>().coinEarned >= itemPrice)
                {
                    ShieldPotionObj.GetComponent<ShieldPotionTonga>().PurchasedShield();
                    PlayerObj.GetComponent<PlayerControllerTonga>().BuySomething(itemPrice);

                    // Reads the count after PurchasedShield has run, so the save holds the updated
                    // total.
                    GlobalManager.Instance.DATA.SaveData.PotionAmount_Shield
                    = ShieldPotionObj.GetComponent<ShieldPotionTonga>().ShieldPotionQty;
                    GlobalManager.Instance.DATA.SaveGameData(true);

                }
                else if (PlayerObj.GetComponent<PlayerControllerTonga>().coinEarned < itemPrice)
                {
                    WannaBuyCoinPanel.SetActive(true);
                }
                break;
            case 2:
                Debug.Log("you buy dash");
                if (PlayerObj.GetComponent<PlayerControllerTonga>().coinEarned >= itemPrice)
                {
                    DashPotionObj.GetComponent<DashPotionTonga>().PurchasedDash();
                    PlayerObj.GetComponent<PlayerControllerTonga>().BuySomething(itemPrice);

                    GlobalManager.Instance.DATA.SaveData.PotionAmount_Dash
                    = DashPotionObj.GetComponent<DashPotionTonga>().DashPotionQty;
                    GlobalManager.Instance.DATA.SaveGameData(true);


                }
                else if (PlayerObj.GetComponent<PlayerControllerTonga>().coinEarned < itemPrice)
                {
                    WannaBuyCoinPanel.SetActive(true);
                }
                break;
            case 3:
                Debug.Log("you buy health");
                if (PlayerObj.GetComponent<PlayerControllerTonga>().coinEarned >= itemPrice)
                {
                    HealthPotionObj.GetComponent<HealthPotionTonga>().PurchasedHealth();
                    PlayerObj.GetComponent<PlayerControllerTonga>().BuySomething(itemPrice);

                    GlobalManager.Instance.DATA.SaveData.PotionAmount_Health
                    = HealthPotionObj.GetComponent<HealthPotionTonga>().HealthPotionQty;
                    GlobalManager.Instance.DATA.SaveGameData(true);


                }
                else if (PlayerObj.GetComponent<PlayerControllerTonga>().coinEarned < itemPrice)
                {
                    WannaBuyCoinPanel.SetActive(true);
                }
                break;
            default:
                break;
        }

    }

    public void OpenBuyItemPanel(string itemName)
    {
        BuyItemPanel.SetActive(true);

        // isBossActivated is set by ActivateBossTonga. Whichever pause is used here is undone by
        // the resume call picked in CloseBuyItemPanel.
        if (!PlayerHealthbarObj.GetComponent<HealthbarScriptTonga>().isBossActivated)
        {
            PlayerObj.GetComponent<PlayerControllerTonga>().PauseTheGame();
        }
        else if (PlayerHealthbarObj.GetComponent<HealthbarScriptTonga>().isBossActivated)
        {
            PlayerObj.GetComponent<PlayerControllerTonga>().PauseBossActive();
        }
       
        // Names other than shield, dash or health keep the last item and price, although the panel
        // is already shown.
        switch (itemName)
        {
            case "shield":
                PlaceholderImage.sprite = ShieldPotionImg;
                // The displayed text and itemPrice are separate literals; both need changing to
                // alter a price.
                ItemPriceText.text = "500";
                itemPrice = 500;
                ItemNameText.text = "Shield";
                item = 1;
                break;
            case "dash":
                PlaceholderImage.sprite = DashPotionImg;
                ItemPriceText.text = "300";
                itemPrice = 300;
                ItemNameText.text = "Dash";
                item = 2;
                break;
            case "health":
                PlaceholderImage.sprite = HealthPotionImg;
                ItemPriceText.text = "700";
                itemPrice = 700;
                ItemNameText.text = "Health";
                item = 3;
                break;
            default:
                break;
        }//switch

       

    }


    public void CloseBuyItemPanel()
    {
        if (!PlayerHealthbarObj.GetComponent<HealthbarScriptTonga>().isBossActivated)
        {
            PlayerObj.GetComponent<PlayerControllerTonga>().ContinueTheGame();
        }
        else if (PlayerHealthbarObj.GetComponent<HealthbarScriptTonga>().isBossActivated)
        {
            PlayerObj.GetComponent<PlayerControllerTonga>().ContinueBossActive();
        }

        BuyItemPanel.SetActive(false);

    }

    public void CloseWannaBuySomeGold()
    {
        WannaBuyCoinPanel.SetActive(false);
    }
    public void CloseShopCoinPanel()
    {
        WannaBuyCoinPanel.SetActive(false);
        GoldCoinShopPanel.SetActive(false);
    }


    /// <summary>
    /// Only opens the gold shop; CloseShopCoinPanel hides it again together with the coin prompt.
    /// </summary>
    public void BuySomeGold()
    {
        GoldCoinShopPanel.SetActive(true);
    }
}
