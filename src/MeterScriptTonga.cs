/*
 * Counts run distance on the Tonga map and paces bosses the same way as MeterScript, but always
 * writes RecordMeter_tonga without reading CurrentMapNow. It reads game over from
 * PlayerControllerTonga, invokes bosses through ActivateBossTonga, scales NarwhalBosstonga's
 * attacks, and hands control back to HealthbarScriptTonga.ContinueHealth. HealthbarScriptTonga
 * calls ContinueNextBoss when its isWin flag is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class MeterScriptTonga : MonoBehaviour
{
    //Meter counter
    public Text meterGained;
    private int meter;
    public float MeetBossAt; // to check if has to meet the boss
    public Text MeetBossAtText;
    public GameObject player;
    PlayerControllerTonga playCon;
    public GameObject BossAlert;
    public GameObject Narwhal;
    NarwhalBosstonga NarwhalScript;
    public GameObject fishSpawn;
    public GameObject cellSpawn;
    FishSpawner FishSpawners;
    
    FragmentSpawner CellSpawner;
    public GameObject PlayerHealthbar;
    public GameObject RingSpawner;

    HealthbarScriptTonga playerhealthbarScript;

    public GameObject AudioManager;
    FijiAudioManager AudioMan;

    int FishProgress;
    public float BossMeterMultiplier;
    

    public Text MeterSwam;

    private float playerSize;

    // Start is called before the first frame update
    void Start()
    {
        playerSize = player.GetComponent<Transform>().localScale.x;

        NarwhalScript = Narwhal.GetComponent<NarwhalBosstonga>();
        BossMeterMultiplier = 0f; // make sure to start at 0
        playCon = player.GetComponent<PlayerControllerTonga>();

        
        meter = 0;
        FishProgress = 0;

        InvokeRepeating("IncreaseMeter", 0f, 0.5f);
    }

    void IncreaseMeter()
    {
        if(!playCon.isGameOver) {
            meter++;
            meterGained.text = meter.ToString() + " m";
            MeterSwam.text = meter.ToString() + " m";
            // Saved only at whole hundreds while running: with a record of 120, meter 200 writes
            // 200, and the game-over branch saves any higher final value.
            if(GlobalManager.Instance.DATA.SaveData.RecordMeter_tonga < meter) {

                if(meter % 100 == 0) {
                    GlobalManager.Instance.DATA.SaveData.RecordMeter_tonga = meter;
                    GlobalManager.Instance.DATA.SaveGameData(true);
                }
            }

        
        }

        else if(playCon.isGameOver) {
            // Keeps running after game over; once the record equals meter, later ticks save
            // nothing.
            meterGained.text = meter.ToString() + " m";
            MeterSwam.text = meter.ToString() + " m";
            if(GlobalManager.Instance.DATA.SaveData.RecordMeter_tonga < meter) {
                GlobalManager.Instance.DATA.SaveData.RecordMeter_tonga = meter;
                GlobalManager.Instance.DATA.SaveGameData(true);
            }
        }
    }
    
    void Update()
    {
        MeetBossAtText.text = MeetBossAt.ToString();

        // Both values are whole at these points, so exact equality works, and it stays true on
        // every frame until the next tick.
        if (meter == MeetBossAt)
        {

            // The first boss shows only the alert. Later ones also call ActivateBossTonga's
            // InvokeBoss.
            if (BossMeterMultiplier == 0f)
            {
                BossAlert.SetActive(true);
            }

            if (BossMeterMultiplier > 0f)
            {
                BossAlert.SetActive(true);
                BossAlert.GetComponent<ActivateBossTonga>().InvokeBoss();
            }
        }
    }

    public void ContinueNextBoss() {

        // Adds 0.025 scale per beaten boss while x is below 0.9.
        if(player.GetComponent<Transform>().localScale.x < 0.9f) {
            playerSize += 0.025f;
            player.GetComponent<Transform>().localScale = new Vector2(playerSize, playerSize);
        }

        // Win sequence: 2 and 1, then +0.5 each, so boss gaps are 200, 250, 300 m and narwhal
        // attack multipliers are 1, 1.5, 2.
        if (BossMeterMultiplier == 0f)
        {
            BossMeterMultiplier = 2f;
            NarwhalScript.attackMultiplier = 1f;
        }

        else if (BossMeterMultiplier > 0f)
        {
            BossMeterMultiplier += 0.5f;
            NarwhalScript.attackMultiplier += 0.5f;
        }


        MeetBossAt = meter + (100*BossMeterMultiplier);

        // Saved here without a map check, since this script keeps only the Tonga record.
        if(GlobalManager.Instance.DATA.SaveData.RecordMeter_tonga < meter) {
            GlobalManager.Instance.DATA.SaveData.RecordMeter_tonga = meter;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        FishSpawners = fishSpawn.GetComponent<FishSpawner>();
        FishSpawners.FishProgress++;

        CellSpawner = cellSpawn.GetComponent<FragmentSpawner>();

        playerhealthbarScript = PlayerHealthbar.GetComponent<HealthbarScriptTonga>();

        AudioMan = AudioManager.GetComponent<FijiAudioManager>();
        AudioMan.PlayBGM();



        FishSpawners.StartSpawn();
        CellSpawner.StartSpawn();
        RingSpawner.GetComponent<RingSpawn>().StartSpawn();

        // ContinueHealth keeps the current fill and resets the game-over flags, and with
        // isBossActivated false, HealthbarScriptTonga.Update drains again from where the fight
        // left the bar.
        playerhealthbarScript.isBossActivated = false;
        playerhealthbarScript.ContinueHealth();
        // MeetBossAt was moved past meter first, so Update won't re-raise the alert hidden here.
        Narwhal.SetActive(false);
        BossAlert.SetActive(false);

    }
}
