/*
 * Starts the boss encounter using the NarwhalBosstonga and HealthbarScriptTonga components. Start,
 * or a later InvokeBoss call, calls PlayBossAlert, halts the fish, cell, ring and spin-token
 * spawners and greys out the pause button and all three potion buttons. After an eight-second
 * delay the Narwhal object is switched on and the sky and water animators jump to their boss
 * states. PlayBossFight is called, the healthbar is flagged for the boss and the potions become
 * usable, and then this object turns itself off. The InvokeBoss route also triggers NarwhalRage.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

public class ActivateBossTonga : MonoBehaviour
{
    public Button PauseButton;
    public Button HealthPotionBtn;
    public Button ShieldPotionBtn;
    public Button DashPotionBtn;

    public GameObject Narwhal;
    private NarwhalBosstonga NarwhalScript;
    public GameObject fishSpawn;
    public GameObject cellSpawn;
    private FishSpawner FishSpawners;
    public GameObject RingSpawner;
    private RingSpawn RingSpawnScript;

    private FragmentSpawner CellSpawner;
    public GameObject PlayerHealthbar;
    /// <summary>
    /// Its isBossActivated flag is what BuyItemScriptTonga checks to choose between the normal and
    /// the boss-fight pause calls.
    /// </summary>
    private HealthbarScriptTonga playerhealthbarScript;
    
    public GameObject SpinTokenSpawner;
    public GameObject AudioManager;
    private FijiAudioManager AudioMan;

    public GameObject TutorialPanel;
    public bool isTutorialBoss;

    public GameObject Langit;
    public GameObject Air;
    public GameObject AirWarna;

    // Start is called before the first frame update
    void Start()
    {
        NarwhalScript = Narwhal.GetComponent<NarwhalBosstonga>();
        FishSpawners = fishSpawn.GetComponent<FishSpawner>();
        CellSpawner = cellSpawn.GetComponent<FragmentSpawner>();
        playerhealthbarScript = PlayerHealthbar.GetComponent<HealthbarScriptTonga>();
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
        
        // The string must match the method name exactly. The delay runs on scaled time, so it is
        // longer or shorter whenever Time.timeScale is not 1.
        Invoke("ActivateNarwhal", 8f);
    }
    /// <summary>
    /// Same setup as Start, with every lookup redone here so it does not depend on Start having
    /// run. Start runs only once per component, so repeat encounters after the self-deactivation go
    /// through this method.
    /// </summary>
    public void InvokeBoss()
    {
        NarwhalScript = Narwhal.GetComponent<NarwhalBosstonga>();
        FishSpawners = fishSpawn.GetComponent<FishSpawner>();
        CellSpawner = cellSpawn.GetComponent<FragmentSpawner>();
        playerhealthbarScript = PlayerHealthbar.GetComponent<HealthbarScriptTonga>();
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
            // Only reached when isTutorialBoss is set, so TutorialPanel may be left empty
            // otherwise.
            TutorialPanel.GetComponent<TutorialScript>().ActivateTutorial2();
        }

        Langit.GetComponent<Animator>().Play("langitBoss");
        Air.GetComponent<Animator>().Play("airBoss");
        AirWarna.GetComponent<Animator>().Play("airwarnaBoss");
        Debug.Log(" boss active ");
        AudioMan.PlayBossFight();
        playerhealthbarScript.isBossActivated = true;
        Narwhal.SetActive(true);
        // Pause remains disabled during the fight; only the potion buttons are unlocked.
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
        // Rage is applied only on this path, once the Narwhal object is active.
        NarwhalScript.NarwhalRage();
        PauseButton.interactable = false;
        HealthPotionBtn.interactable = true;
        ShieldPotionBtn.interactable = true;
        DashPotionBtn.interactable = true;
        
        gameObject.SetActive(false);
    }
}
