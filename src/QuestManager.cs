/*
 * Mirrors the sixteen quest flags from the shared save data onto the quest screen and records
 * claims. Every frame Update enables the button of each claimable quest and, for each claimed one,
 * swaps the button for its separate claimed object. The QuestNClalimed methods move a quest from
 * claimable to claimed, save, and restyle the button. QuestChecker sets the claimable flag in the
 * first place, so a quest passes through not reached, claimable and claimed, in that order.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestManager : MonoBehaviour
{

    public GameObject QuestAchievedPanel;
    /// <summary>
    /// Placed on a button's image at the moment its quest is claimed.
    /// </summary>
    public Sprite QuestClaimedSprite;

    /// <summary>
    /// Each quest has a pair: the claim button and an object shown in its place once the quest is
    /// claimed. Update dereferences a pair whenever that quest's flag is set, so both references
    /// must be assigned for every quest that can reach that state.
    /// </summary>
    public GameObject QuestButton1;
    public GameObject QuestBtn1Claimed;

    public GameObject QuestButton2;
    public GameObject QuestBtn2Claimed;

    public GameObject QuestButton3;
    public GameObject QuestBtn3Claimed;

    public GameObject QuestButton4;
    public GameObject QuestBtn4Claimed;

    public GameObject QuestButton5;
    public GameObject QuestBtn5Claimed;

    public GameObject QuestButton6;
    public GameObject QuestBtn6Claimed;

    public GameObject QuestButton7;
    public GameObject QuestBtn7Claimed;

    public GameObject QuestButton8;
    public GameObject QuestBtn8Claimed;

    public GameObject QuestButton9;
    public GameObject QuestBtn9Claimed;

    public GameObject QuestButton10;
    public GameObject QuestBtn10Claimed;

    public GameObject QuestButton11;
    public GameObject QuestBtn11Claimed;

    public GameObject QuestButton12;
    public GameObject QuestBtn12Claimed;

    public GameObject QuestButton13;
    public GameObject QuestBtn13Claimed;

    public GameObject QuestButton14;
    public GameObject QuestBtn14Claimed;

    public GameObject QuestButton15;
    public GameObject QuestBtn15Claimed;

    public GameObject QuestButton16;
    public GameObject QuestBtn16Claimed;

    /// <summary>
    /// Update only ever changes things in one direction: it enables buttons and hides claimed ones
    /// but never makes a button non-interactable, so a button that should start locked must be set
    /// that way in the scene. The claimed pass runs after the activator, so a quest with both flags
    /// set ends the frame showing its claimed object.
    /// </summary>
    public void Update()
    {
        #region BUTTONS_ACTIVATOR
        // A claimable quest's button becomes clickable. Because the claim method clears this flag,
        // the button stops being re-enabled once the quest is claimed.
        if(GlobalManager.Instance.DATA.SaveData.Quest1CanBeClaimed)
        {
            QuestButton1.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest2CanBeClaimed)
        {
            QuestButton2.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest3CanBeClaimed)
        {
            QuestButton3.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest4CanBeClaimed)
        {
            QuestButton4.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest5CanBeClaimed)
        {
            QuestButton5.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest6CanBeClaimed)
        {
            QuestButton6.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest7CanBeClaimed)
        {
            QuestButton7.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest8CanBeClaimed)
        {
            QuestButton8.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest9CanBeClaimed)
        {
            QuestButton9.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest10CanBeClaimed)
        {
            QuestButton10.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest11CanBeClaimed)
        {
            QuestButton11.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest12CanBeClaimed)
        {
            QuestButton12.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest13CanBeClaimed)
        {
            QuestButton13.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest14CanBeClaimed)
        {
            QuestButton14.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest15CanBeClaimed)
        {
            QuestButton15.GetComponent<Button>().interactable = true;
        }
        if(GlobalManager.Instance.DATA.SaveData.Quest16CanBeClaimed)
        {
            QuestButton16.GetComponent<Button>().interactable = true;
        }

#endregion
#region BUTTONS_CLAIMED
// Once claimed, the button is hidden and its claimed object shown. Since this runs every frame
// from saved flags, the correct state is restored whenever this component runs with the flags
// already set, for example after a scene load.
if(GlobalManager.Instance.DATA.SaveData.Quest1Claimed)
{
    QuestButton1.SetActive(false);
    QuestBtn1Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest2Claimed)
{
    QuestButton2.SetActive(false);
    QuestBtn2Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest3Claimed)
{
    QuestButton3.SetActive(false);
    QuestBtn3Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest4Claimed)
{
    QuestButton4.SetActive(false);
    QuestBtn4Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest5Claimed)
{
    QuestButton5.SetActive(false);
    QuestBtn5Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest6Claimed)
{
    QuestButton6.SetActive(false);
    QuestBtn6Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest7Claimed)
{
    QuestButton7.SetActive(false);
    QuestBtn7Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest8Claimed)
{
    QuestButton8.SetActive(false);
    QuestBtn8Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest9Claimed)
{
    QuestButton9.SetActive(false);
    QuestBtn9Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest10Claimed)
{
    QuestButton10.SetActive(false);
    QuestBtn10Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest11Claimed)
{
    QuestButton11.SetActive(false);
    QuestBtn11Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest12Claimed)
{
    QuestButton12.SetActive(false);
    QuestBtn12Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest13Claimed)
{
    QuestButton13.SetActive(false);
    QuestBtn13Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest14Claimed)
{
    QuestButton14.SetActive(false);
    QuestBtn14Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest15Claimed)
{
    QuestButton15.SetActive(false);
    QuestBtn15Claimed.SetActive(true);
}
        if(GlobalManager.Instance.DATA.SaveData.Quest16Claimed)
{
    QuestButton16.SetActive(false);
    QuestBtn16Claimed.SetActive(true);
}

#endregion

    }

#region TIER_1_QUESTS
    /// <summary>
    /// Sets Claimed and clears CanBeClaimed together. With Claimed true, QuestChecker's condition
    /// for quest 1 can no longer pass, so the notification does not return even though the record
    /// is still at or above 500. The button restyle takes effect at once, but on the next frame
    /// Update hides this button and shows QuestBtn1Claimed in its place.
    /// </summary>
    public void Quest1Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest1Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest1CanBeClaimed = false;
        // Saving comes before the button changes, so the new flags are stored even if a step below
        // fails.
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton1.GetComponent<Button>().interactable = false;
        QuestButton1.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
    public void Quest2Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest2Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest2CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton2.GetComponent<Button>().interactable = false;
        QuestButton2.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
    public void Quest3Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest3Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest3CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton3.GetComponent<Button>().interactable = false;
        QuestButton3.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
    public void Quest4Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest4Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest4CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton4.GetComponent<Button>().interactable = false;
        QuestButton4.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
#endregion
#region TIER_2_QUESTS
    /// <summary>
    /// Quests 5 to 8 are the RocketFired quests; each method repeats the quest 1 steps on its own
    /// flags and button only.
    /// </summary>
    public void Quest5Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest5Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest5CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton5.GetComponent<Button>().interactable = false;
        QuestButton5.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
    public void Quest6Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest6Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest6CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton6.GetComponent<Button>().interactable = false;
        QuestButton6.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
    public void Quest7Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest7Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest7CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton7.GetComponent<Button>().interactable = false;
        QuestButton7.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
    public void Quest8Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest8Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest8CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton8.GetComponent<Button>().interactable = false;
        QuestButton8.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
#endregion
#region TIER_3_QUESTS
    /// <summary>
    /// Quests 9 to 12 are the LaserFired quests at 10, 20, 40 and 100, with the same claim steps.
    /// </summary>
    public void Quest9Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest9Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest9CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton9.GetComponent<Button>().interactable = false;
        QuestButton9.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
    public void Quest10Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest10Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest10CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton10.GetComponent<Button>().interactable = false;
        QuestButton10.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
    public void Quest11Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest11Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest11CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton11.GetComponent<Button>().interactable = false;
        QuestButton11.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
    public void Quest12Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest12Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest12CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton12.GetComponent<Button>().interactable = false;
        QuestButton12.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
#endregion
#region TIER_4_QUESTS
    /// <summary>
    /// Quests 13 to 16 are the Amount_SpinToken quests at 10, 25, 100 and 300, with the same claim
    /// steps.
    /// </summary>
    public void Quest13Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest13Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest13CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton13.GetComponent<Button>().interactable = false;
        QuestButton13.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
    public void Quest14Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest14Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest14CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton14.GetComponent<Button>().interactable = false;
        QuestButton14.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
    public void Quest15Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest15Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest15CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton15.GetComponent<Button>().interactable = false;
        QuestButton15.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
    /// <summary>
    /// Adding a quest means a new flag pair in the save data, a new block in QuestChecker.Update, a
    /// new button pair here, an entry in both Update passes, and a claim method like this one.
    /// </summary>
    public void Quest16Clalimed()
    {
        GlobalManager.Instance.DATA.SaveData.Quest16Claimed = true;
        GlobalManager.Instance.DATA.SaveData.Quest16CanBeClaimed = false;
        GlobalManager.Instance.DATA.SaveGameData(true);

        QuestButton16.GetComponent<Button>().interactable = false;
        QuestButton16.GetComponent<Button>().image.sprite = QuestClaimedSprite;
    }
#endregion
}
