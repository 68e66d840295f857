/*
 * Stages the boss fight. Start, or a later InvokeBoss call, calls PlayBossAlert, stops the fish,
 * cell, ring and spin-token spawners and locks the pause and potion buttons. Eight seconds later a
 * delayed call switches the Narwhal object on, sets the sky and water animators to their boss
 * states and calls PlayBossFight. It also flags the player healthbar for the boss and unlocks the
 * potion buttons, then deactivates this object. Only the InvokeBoss route also calls NarwhalRage.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class ActivateBoss : MonoBehaviour
{
    public Button PauseButton;
    public Button HealthPotionBtn;
    public Button ShieldPotionBtn;
    public Button DashPotionBtn;

    public GameObject Narwhal;
    /// <summary>
    /// Filled in by Start or InvokeBoss; only ActivateNarwhalAgain uses it.
    /// </summary>
    private NarwhalBoss NarwhalScript;
    public GameObject fishSpawn;
    public GameObject cellSpawn;
    private FishSpawner FishSpawners;
    public GameObject RingSpawner;
    private RingSpawn RingSpawnScript;

    private FragmentSpawner CellSpawner;
    public GameObject PlayerHealthbar;
    private HealthbarScript playerhealthbarScript;
    
    public GameObject SpinTokenSpawner;
    public GameObject AudioManager;
    private FijiAudioManager AudioMan;

    public GameObject TutorialPanel;
    /// <summary>
    /// When set, TutorialPanel must be assigned, because both activation methods fetch its
    /// TutorialScript.
    /// </summary>
    public bool isTutorialBoss;

    public GameObject Langit;
    public GameObject Air;
    public GameObject AirWarna;

    // Start is called before the first frame update
    void Start()
    {
        NarwhalScript = Narwhal.GetComponent<NarwhalBoss>();
        FishSpawners = fishSpawn.GetComponent<FishSpawner>();
        CellSpawner = cellSpawn.GetComponent<FragmentSpawner>();
        playerhealthbarScript = PlayerHealthbar.GetComponent<HealthbarScript>();
        AudioMan = AudioManager.GetComponent<FijiAudioManager>();
        RingSpawnScript = RingSpawner.GetComponent<RingSpawn>();
        AudioMan.PlayBossAlert();
        FishSpawners.StopSpawn();
        CellSpawner.StopSpawn();
        RingSpawnScript.StopSpawn();
        SpinTokenSpawner.GetComponent<FragmentSpawner>().StopSpawn();
        PauseButton.interactable = false;
        HealthPotionBtn.interactable = false;
        ShieldPotionBtn.interactable = false;
        DashPotionBtn.interactable = false;
        
        // Invoke finds the method by its string name, so renaming ActivateNarwhal stops the boss
        // from appearing without any compile error. The 8 seconds are scaled game time, so they
        // stretch or shrink with Time.timeScale.
        Invoke("ActivateNarwhal", 8f);
    }
    /// <summary>
    /// Repeats the whole Start setup and fetches every component itself, so it does not depend on
    /// Start having run. Unity calls Start only once per component, and this object deactivates
    /// itself after each activation, so a repeat encounter has to come through here.
    /// </summary>
    public void InvokeBoss()
    {
        NarwhalScript = Narwhal.GetComponent<NarwhalBoss>();
        FishSpawners = fishSpawn.GetComponent<FishSpawner>();
        CellSpawner = cellSpawn.GetComponent<FragmentSpawner>();
        playerhealthbarScript = PlayerHealthbar.GetComponent<HealthbarScript>();
        AudioMan = AudioManager.GetComponent<FijiAudioManager>();
        RingSpawnScript = RingSpawner.GetComponent<RingSpawn>();
        AudioMan.PlayBossAlert();
        FishSpawners.StopSpawn();
        CellSpawner.StopSpawn();
        RingSpawnScript.StopSpawn();
        SpinTokenSpawner.GetComponent<FragmentSpawner>().StopSpawn();
        PauseButton.interactable = false;
        HealthPotionBtn.interactable = false;
        ShieldPotionBtn.interactable = false;
        DashPotionBtn.interactable = false;
        Invoke("ActivateNarwhalAgain", 8f);
    }
    private void ActivateNarwhal()
    {
        if(isTutorialBoss)
        {
            TutorialPanel.GetComponent<TutorialScript>().ActivateTutorial2();
        }
        Langit.GetComponent<Animator>().Play("langitBoss");
        Air.GetComponent<Animator>().Play("airBoss");
        AirWarna.GetComponent<Animator>().Play("airwarnaBoss");
        Debug.Log(" boss active ");
        AudioMan.PlayBossFight();
        // BuyItemScript reads this flag to choose between the boss-fight pause and resume calls
        // and the normal ones.
        playerhealthbarScript.isBossActivated = true;
        Narwhal.SetActive(true);
        // Pause stays locked for the whole fight, while the three potions are unlocked.
        PauseButton.interactable = false;
        HealthPotionBtn.interactable = true;
        ShieldPotionBtn.interactable = true;
        DashPotionBtn.interactable = true;
        
        gameObject.SetActive(false);
    }
    private void ActivateNarwhalAgain()
    {
        if(isTutorialBoss)
        {
            TutorialPanel.GetComponent<TutorialScript>().ActivateTutorial2();
        }
        Langit.GetComponent<Animator>().Play("langitBoss");
        Air.GetComponent<Animator>().Play("airBoss");
        AirWarna.GetComponent<Animator>().Play("airwarnaBoss");

        Debug.Log(" boss active2 ");
        AudioMan.PlayBossFight();
        playerhealthbarScript.isBossActivated = true;
        Narwhal.SetActive(true);
        // Rage is applied only on this path, after the Narwhal object has been activated.
        NarwhalScript.NarwhalRage();
        PauseButton.interactable = false;
        HealthPotionBtn.interactable = true;
        ShieldPotionBtn.interactable = true;
        DashPotionBtn.interactable = true;
        
        gameObject.SetActive(false);
    }
}
