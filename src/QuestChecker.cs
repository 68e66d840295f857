/*
 * Each frame, checks the shared save data and marks any of sixteen quests as claimable the first
 * time its counter reaches a threshold. When that happens it shows a notification panel and saves
 * immediately. A single instance persists across scene loads so the check keeps running in every
 * scene. This class only sets the QuestNCanBeClaimed flags, while QuestManager clears them and
 * sets QuestNClaimed, and a quest cannot fire again once either flag is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestChecker : MonoBehaviour
{
    
    /// <summary>
    /// Static so any script can reach the surviving copy through QuestChecker.Instance; set by the
    /// first instance to run Awake and left unchanged by later duplicates.
    /// </summary>
    public static QuestChecker Instance;

    public GameObject NotifManager;
    /// <summary>
    /// Activated and animated whenever a quest becomes claimable; it is only dereferenced when that
    /// happens or when QuestAchievedOK runs, so an unassigned panel fails only at those moments.
    /// </summary>
    public GameObject QuestAchievedPanel;

    private void Awake()
    {
        SingletonChecker();
    }

    void SingletonChecker()
    {
        // A second copy, for example from reloading a scene that contains one, destroys its own
        // GameObject; the return is needed because Destroy only takes effect at the end of the
        // frame, and without it the duplicate would overwrite Instance.
        if (Instance != null && Instance != this)
                {
                    Destroy(gameObject);
                    return;
                }
 
                Instance = this;
                // Keeps the surviving object alive across scene loads so quests are still detected
                // outside the scene where it was placed.
                DontDestroyOnLoad(gameObject);
    }

    

    /// <summary>
    /// Only plays the closing clip; the panel stays active, and the next quest that triggers
    /// reactivates it and replays the opening clip from the start.
    /// </summary>
    public void QuestAchievedOK()
    {
        QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTopClosed");
    }

    /// <summary>
    /// Every block follows one pattern: the threshold is reached and neither flag is set, so the
    /// code shows the panel, sets CanBeClaimed and saves. Setting that flag is what stops the block
    /// from firing again on the next frame. The blocks are independent, so several can fire in one
    /// frame: with RocketFired at 60 and quests 5 and 6 untouched, both fire, the opening clip is
    /// restarted and the game is saved twice.
    /// </summary>
    void Update()
    {
        // Quests 1 to 4 check the per-region record meters: fiji at 500, tonga at 1000, eastAsia
        // at 5000 and java at 10000.
        if (GlobalManager.Instance.DATA.SaveData.RecordMeter_fiji >= 500 && !GlobalManager.Instance.DATA.SaveData.Quest1CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest1Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            // Set before saving so the written data already records the quest as claimable.
            GlobalManager.Instance.DATA.SaveData.Quest1CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        if (GlobalManager.Instance.DATA.SaveData.RecordMeter_tonga >= 1000 && !GlobalManager.Instance.DATA.SaveData.Quest2CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest2Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest2CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        if (GlobalManager.Instance.DATA.SaveData.RecordMeter_eastAsia >= 5000 && !GlobalManager.Instance.DATA.SaveData.Quest3CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest3Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest3CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        if (GlobalManager.Instance.DATA.SaveData.RecordMeter_java >= 10000 && !GlobalManager.Instance.DATA.SaveData.Quest4CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest4Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest4CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        // Quests 5 to 8 share the RocketFired counter at 10, 50, 200 and 2000, so one large jump
        // in the counter can satisfy several of them in the same frame.
        if (GlobalManager.Instance.DATA.SaveData.RocketFired >= 10 && !GlobalManager.Instance.DATA.SaveData.Quest5CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest5Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest5CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        if (GlobalManager.Instance.DATA.SaveData.RocketFired >= 50 && !GlobalManager.Instance.DATA.SaveData.Quest6CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest6Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest6CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        if (GlobalManager.Instance.DATA.SaveData.RocketFired >= 200 && !GlobalManager.Instance.DATA.SaveData.Quest7CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest7Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest7CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        if (GlobalManager.Instance.DATA.SaveData.RocketFired >= 2000 && !GlobalManager.Instance.DATA.SaveData.Quest8CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest8Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest8CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        // Quests 9 to 12 share LaserFired at 10, 20, 40 and 100.
        if (GlobalManager.Instance.DATA.SaveData.LaserFired >= 10 && !GlobalManager.Instance.DATA.SaveData.Quest9CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest9Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest9CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        if (GlobalManager.Instance.DATA.SaveData.LaserFired >= 20 && !GlobalManager.Instance.DATA.SaveData.Quest10CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest10Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest10CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        if (GlobalManager.Instance.DATA.SaveData.LaserFired >= 40 && !GlobalManager.Instance.DATA.SaveData.Quest11CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest11Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest11CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        if (GlobalManager.Instance.DATA.SaveData.LaserFired >= 100 && !GlobalManager.Instance.DATA.SaveData.Quest12CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest12Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest12CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        // Quests 13 to 16 share Amount_SpinToken at 10, 25, 100 and 300; being checked last, they
        // also save last in a frame where several quests fire.
        if (GlobalManager.Instance.DATA.SaveData.Amount_SpinToken >= 10 && !GlobalManager.Instance.DATA.SaveData.Quest13CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest13Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest13CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        if (GlobalManager.Instance.DATA.SaveData.Amount_SpinToken >= 25 && !GlobalManager.Instance.DATA.SaveData.Quest14CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest14Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest14CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        if (GlobalManager.Instance.DATA.SaveData.Amount_SpinToken >= 100 && !GlobalManager.Instance.DATA.SaveData.Quest15CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest15Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest15CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        if (GlobalManager.Instance.DATA.SaveData.Amount_SpinToken >= 300 && !GlobalManager.Instance.DATA.SaveData.Quest16CanBeClaimed && !GlobalManager.Instance.DATA.SaveData.Quest16Claimed)
        {
            QuestAchievedPanel.SetActive(true);
            QuestAchievedPanel.GetComponent<Animator>().Play("QuestNotifTop");
            GlobalManager.Instance.DATA.SaveData.Quest16CanBeClaimed = true;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

    }
}
