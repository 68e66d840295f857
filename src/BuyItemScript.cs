/*
 * Runs the in-game potion shop panel. OpenBuyItemPanel shows the panel and calls the player's
 * PauseBossActive when the healthbar reports a boss fight, or PauseTheGame otherwise. It then
 * shows the chosen potion's picture, name and price and remembers which potion was picked. BuyItem
 * checks the player's coins against that price, then calls the potion's Purchased method, passes
 * the price to BuySomething and saves the new count; if the coins fall short it opens the
 * get-more-coins panel. CloseBuyItemPanel resumes with the matching call, and the remaining
 * methods only show or hide the coin panels.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class BuyItemScript : MonoBehaviour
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
    /// Set only by OpenBuyItemPanel; BuyItem compares it against the player's coins.
    /// </summary>
    private int itemPrice;

    private int KurangiCoinSebanyak;


    /// <summary>
    /// Chosen item: 1 is shield, 2 is dash and 3 is health. It stays 0 until a panel has been
    /// opened, and in that case BuyItem does nothing.
    /// </summary>
    int item;

    

    /// <summary>
    /// Coins equal to or above the price are enough. With 450 coins, dash (300) is bought, while
    /// shield (500) opens the coin panel instead. The panel stays open afterwards, so each further
    /// click attempts another purchase.
    /// </summary>
    public void BuyItem()
    {
        switch (item)
        {
            case 1:
                Debug.Log("you buy shield");
                if (PlayerObj.GetComponent<PlayerController>().coinEarned >= itemPrice)
                {
                    ShieldPotionObj.GetComponent<ShieldPotion>().PurchasedShield();
                    PlayerObj.GetComponent<PlayerController>().BuySomething(itemPrice);

                    // Runs after PurchasedShield, so the saved count already includes the new
                    // potion.
                    GlobalManager.Instance.DATA.SaveData.PotionAmount_Shield
                    = ShieldPotionObj.GetComponent<ShieldPotion>().ShieldPotionQty;
                    GlobalManager.Instance.DATA.SaveGameData(true);

                }
                else if (PlayerObj.GetComponent<PlayerController>().coinEarned < itemPrice)
                {
                    WannaBuyCoinPanel.SetActive(true);
                }
                break;
            case 2:
                Debug.Log("you buy dash");
                if (PlayerObj.GetComponent<PlayerController>().coinEarned >= itemPrice)
                {
                    DashPotionObj.GetComponent<DashPotion>().PurchasedDash();
                    PlayerObj.GetComponent<PlayerController>().BuySomething(itemPrice);

                    GlobalManager.Instance.DATA.SaveData.PotionAmount_Dash
                    = DashPotionObj.GetComponent<DashPotion>().DashPotionQty;
                    GlobalManager.Instance.DATA.SaveGameData(true);


                }
                else if (PlayerObj.GetComponent<PlayerController>().coinEarned < itemPrice)
                {
                    WannaBuyCoinPanel.SetActive(true);
                }
                break;
            case 3:
                Debug.Log("you buy health");
                if (PlayerObj.GetComponent<PlayerController>().coinEarned >= itemPrice)
                {
                    HealthPotionObj.GetComponent<HealthPotion>().PurchasedHealth();
                    PlayerObj.GetComponent<PlayerController>().BuySomething(itemPrice);

                    GlobalManager.Instance.DATA.SaveData.PotionAmount_Health
                    = HealthPotionObj.GetComponent<HealthPotion>().HealthPotionQty;
                    GlobalManager.Instance.DATA.SaveGameData(true);


                }
                else if (PlayerObj.GetComponent<PlayerController>().coinEarned < itemPrice)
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

        // The flag is set by ActivateBoss. The pause call chosen here pairs with the resume call
        // chosen in CloseBuyItemPanel.
        if (!PlayerHealthbarObj.GetComponent<HealthbarScript>().isBossActivated)
        {
            PlayerObj.GetComponent<PlayerController>().PauseTheGame();
        }
        else if (PlayerHealthbarObj.GetComponent<HealthbarScript>().isBossActivated)
        {
            PlayerObj.GetComponent<PlayerController>().PauseBossActive();
        }
       
        // An unknown name leaves the previous item and price in place, although the panel has
        // already been shown.
        switch (itemName)
        {
            case "shield":
                PlaceholderImage.sprite = ShieldPotionImg;
                // The displayed price text and itemPrice are separate literals, so changing a
                // price means editing both.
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


    /// <summary>
    /// Picks ContinueBossActive or ContinueTheGame from the same flag that OpenBuyItemPanel used.
    /// </summary>
    public void CloseBuyItemPanel()
    {
        if (!PlayerHealthbarObj.GetComponent<HealthbarScript>().isBossActivated)
        {
            PlayerObj.GetComponent<PlayerController>().ContinueTheGame();
        }
        else if (PlayerHealthbarObj.GetComponent<HealthbarScript>().isBossActivated)
        {
            PlayerObj.GetComponent<PlayerController>().ContinueBossActive();
        }

        BuyItemPanel.SetActive(false);

    }

    public void CloseWannaBuySomeGold()
    {
        WannaBuyCoinPanel.SetActive(false);
    }
    /// <summary>
    /// Hides both the coin prompt and the gold shop in one call.
    /// </summary>
    public void CloseShopCoinPanel()
    {
        WannaBuyCoinPanel.SetActive(false);
        GoldCoinShopPanel.SetActive(false);
    }


    public void BuySomeGold()
    {
        GoldCoinShopPanel.SetActive(true);
    }
}
