using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tonga copy of DashPotion, opening the Tonga buy panel at zero.
/// </summary>
public class DashPotionTonga : MonoBehaviour
{
    public Text DashPotionIndicatorText;
    public int DashPotionQty;
    public bool isFastTrue;
    public bool isPauseTrue;
    public GameObject SpeedMultiplierObj;
    public Slider SpeedSlider;
    public GameObject BuyItemPanel;

    // Start is called before the first frame update
    void Start()
    {
        isPauseTrue = false;
        DashPotionQty = GlobalManager.Instance.DATA.SaveData.PotionAmount_Dash;
        DashPotionIndicatorText.text = DashPotionQty.ToString();
    }

    /// <summary>
    /// On success the count is saved right away and the button stays locked until the 10 second
    /// boost ends; at zero the shop opens for dash instead.
    /// </summary>
    public void UseDashPotion()
    {
        if (DashPotionQty > 0)
        {
            DashPotionQty--;

            GlobalManager.Instance.DATA.SaveData.PotionAmount_Dash
                    = DashPotionQty;
            GlobalManager.Instance.DATA.SaveGameData(true);


            DashPotionIndicatorText.text = DashPotionQty.ToString();
            gameObject.GetComponent<Button>().interactable = false;
            FasterTime();
        }
        else if (DashPotionQty == 0)
        {
            BuyItemPanel.SetActive(true);
            BuyItemPanel.GetComponent<BuyItemScriptTonga>().OpenBuyItemPanel("dash");
        }
    }

    private void FasterTime()
    {
        isFastTrue = true;
        // NormalTime is looked up by name, and it unlocks the button again.
        Invoke("NormalTime", 10f);

    }

    private void NormalTime()
    {
        isFastTrue = false;
        gameObject.GetComponent<Button>().interactable = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Time.timeScale follows the slider, which itself runs on this time scale; this Update
        // owns timeScale every frame.
        Time.timeScale = SpeedSlider.value;
        if (isFastTrue && !isPauseTrue)
        {
            // Lerp(1, 5, 0.2) is always 1.8, so the dash runs at 1.8x speed.
            SpeedSlider.value = Mathf.Lerp(1f, 5f, 0.2f);
        }
        else if (!isFastTrue && !isPauseTrue)
        {
            SpeedSlider.value = 1f;
        }

        // Pause sets the slider to 0, during a dash too; the dash speed comes back on resume.
        if (isPauseTrue)
        {
            SpeedSlider.value = 0f;
        }
        else if(!isPauseTrue && !isFastTrue)
        {
            SpeedSlider.value = 1f;
        }
    }

    public void PurchasedDash()
    {
        DashPotionQty = DashPotionQty + 1;
        DashPotionIndicatorText.text = DashPotionQty.ToString();
    }
}
