/*
 * Tracks the distance swum in a run and drives boss pacing. Start schedules IncreaseMeter every
 * 0.5 s, which adds 1 m per tick until PlayerController reports game over and writes the current
 * map's record into save data. Update compares meter with MeetBossAt each frame to raise
 * BossAlert. ContinueNextBoss, called after a boss is beaten, grows the player, raises
 * BossMeterMultiplier and the narwhal's attackMultiplier, sets the next boss distance, and
 * restarts spawners, music and the health bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class MeterScript : MonoBehaviour
{
    //Meter counter
    public Text meterGained;
    /// <summary>
    /// Whole meters, one per IncreaseMeter tick; it is never reset after Start.
    /// </summary>
    private int meter;
    /// <summary>
    /// The Inspector value sets the first boss; each ContinueNextBoss replaces it with meter + 100
    /// × BossMeterMultiplier.
    /// </summary>
    public float MeetBossAt; // to check if has to meet the boss
    public Text MeetBossAtText;
    public GameObject player;
    PlayerController playCon;
    public GameObject BossAlert;
    public GameObject Narwhal;
    NarwhalBoss NarwhalScript;
    public GameObject fishSpawn;
    public GameObject cellSpawn;
    FishSpawner FishSpawners;
    
    FragmentSpawner CellSpawner;
    public GameObject PlayerHealthbar;
    public GameObject RingSpawner;

    HealthbarScript playerhealthbarScript;

    public GameObject AudioManager;
    FijiAudioManager AudioMan;

    int FishProgress;
    /// <summary>
    /// 0 until the first boss is beaten, then 2, 2.5, 3, and so on, adding 0.5 per boss.
    /// </summary>
    public float BossMeterMultiplier;
    

    public Text MeterSwam;

    private float playerSize;

    // Start is called before the first frame update
    void Start()
    {
        playerSize = player.GetComponent<Transform>().localScale.x;

        NarwhalScript = Narwhal.GetComponent<NarwhalBoss>();
        BossMeterMultiplier = 0f; // make sure to start at 0
        playCon = player.GetComponent<PlayerController>();

        
        meter = 0;
        FishProgress = 0;

        // There is no initial delay, then one tick every 0.5 s, which is 2 m per second.
        InvokeRepeating("IncreaseMeter", 0f, 0.5f);
    }

    void IncreaseMeter()
    {
        // While running, a record is saved only at whole hundreds: with a record of 250, reaching
        // 300 writes 300, while a final 340 is written only by the game-over branch below.
        if(!playCon.isGameOver) {
            meter++;
            meterGained.text = meter.ToString() + " m";
            MeterSwam.text = meter.ToString() + " m";

            // CurrentMapNow is set by MenuManager; a key that matches none of these strings still
            // counts meters but saves no record.
            if(GlobalManager.Instance.DATA.CurrentMapNow == "fiji") {
                if(GlobalManager.Instance.DATA.SaveData.RecordMeter_fiji < meter) {
                    if(meter % 100 == 0) {
                        GlobalManager.Instance.DATA.SaveData.RecordMeter_fiji = meter;
                        GlobalManager.Instance.DATA.SaveGameData(true);
                    }
                }

            }

            if (GlobalManager.Instance.DATA.CurrentMapNow == "java") {
                if (GlobalManager.Instance.DATA.SaveData.RecordMeter_java < meter) {

                    if (meter % 100 == 0) {
                        GlobalManager.Instance.DATA.SaveData.RecordMeter_java = meter;
                        GlobalManager.Instance.DATA.SaveGameData(true);
                    }
                }

            }

            if (GlobalManager.Instance.DATA.CurrentMapNow == "eastasia") {
                if (GlobalManager.Instance.DATA.SaveData.RecordMeter_eastAsia < meter) {
                    if (meter % 100 == 0) {
                        GlobalManager.Instance.DATA.SaveData.RecordMeter_eastAsia = meter;
                        GlobalManager.Instance.DATA.SaveGameData(true);
                    }
                }

            }

            if (GlobalManager.Instance.DATA.CurrentMapNow == "europe") {
                if (GlobalManager.Instance.DATA.SaveData.RecordMeter_europe < meter) {
                    if (meter % 100 == 0) {
                        GlobalManager.Instance.DATA.SaveData.RecordMeter_europe = meter;
                        GlobalManager.Instance.DATA.SaveGameData(true);
                    }
                }

            }

            if (GlobalManager.Instance.DATA.CurrentMapNow == "middleeast") {
                if (GlobalManager.Instance.DATA.SaveData.RecordMeter_middleEast < meter) {

                    if (meter % 100 == 0) {
                        GlobalManager.Instance.DATA.SaveData.RecordMeter_middleEast = meter;
                        GlobalManager.Instance.DATA.SaveGameData(true);
                    }
                }

            }

            if (GlobalManager.Instance.DATA.CurrentMapNow == "nauru") {
                if (GlobalManager.Instance.DATA.SaveData.RecordMeter_nauru < meter) {
                    if (meter % 100 == 0) {
                        GlobalManager.Instance.DATA.SaveData.RecordMeter_nauru = meter;
                        GlobalManager.Instance.DATA.SaveGameData(true);
                    }
                }

            }




        }

        else if (playCon.isGameOver) {
            // After game over, meter stops rising but this keeps running every 0.5 s. The first
            // tick writes the final distance if it beats the record, and later ticks find nothing
            // to save.
            meterGained.text = meter.ToString() + " m";
            MeterSwam.text = meter.ToString() + " m";

            if (GlobalManager.Instance.DATA.CurrentMapNow == "fiji") {
                if (GlobalManager.Instance.DATA.SaveData.RecordMeter_fiji < meter) {
                    GlobalManager.Instance.DATA.SaveData.RecordMeter_fiji = meter;
                    GlobalManager.Instance.DATA.SaveGameData(true);
                }
            }

            if (GlobalManager.Instance.DATA.CurrentMapNow == "java") {
                if (GlobalManager.Instance.DATA.SaveData.RecordMeter_java < meter) {
                    GlobalManager.Instance.DATA.SaveData.RecordMeter_java = meter;
                    GlobalManager.Instance.DATA.SaveGameData(true);
                }
            }

            if (GlobalManager.Instance.DATA.CurrentMapNow == "eastasia") {
                if (GlobalManager.Instance.DATA.SaveData.RecordMeter_eastAsia < meter) {
                    GlobalManager.Instance.DATA.SaveData.RecordMeter_eastAsia = meter;
                    GlobalManager.Instance.DATA.SaveGameData(true);
                }
            }

            if (GlobalManager.Instance.DATA.CurrentMapNow == "europe") {
                if (GlobalManager.Instance.DATA.SaveData.RecordMeter_europe < meter) {
                    GlobalManager.Instance.DATA.SaveData.RecordMeter_europe = meter;
                    GlobalManager.Instance.DATA.SaveGameData(true);
                }
            }

            if (GlobalManager.Instance.DATA.CurrentMapNow == "middleeast") {
                if (GlobalManager.Instance.DATA.SaveData.RecordMeter_middleEast < meter) {
                    GlobalManager.Instance.DATA.SaveData.RecordMeter_middleEast = meter;
                    GlobalManager.Instance.DATA.SaveGameData(true);
                }
            }

            if (GlobalManager.Instance.DATA.CurrentMapNow == "nauru") {
                if (GlobalManager.Instance.DATA.SaveData.RecordMeter_nauru < meter) {
                    GlobalManager.Instance.DATA.SaveData.RecordMeter_nauru = meter;
                    GlobalManager.Instance.DATA.SaveGameData(true);
                }
            }


        }
    }
    
    void Update()
    {
        MeetBossAtText.text = MeetBossAt.ToString();

        // meter is an int compared with a float and changes only on ticks, so this holds on every
        // frame while they match (about 0.5 s), and the branch below repeats on each of those
        // frames.
        if (meter == MeetBossAt)
        {

            // Before any boss is beaten, only the alert is shown; once BossMeterMultiplier is
            // positive, ActivateBoss.InvokeBoss is called as well.
            if (BossMeterMultiplier == 0f)
            {
                BossAlert.SetActive(true);
            }

            if (BossMeterMultiplier > 0f)
            {
                BossAlert.SetActive(true);
                BossAlert.GetComponent<ActivateBoss>().InvokeBoss();
            }
        }
    }

    public void ContinueNextBoss() {

        // Each beaten boss adds 0.025 to the uniform scale while its x is still below 0.9, so the
        // last step can end just above 0.9.
        if(player.GetComponent<Transform>().localScale.x < 0.9f) {
            playerSize += 0.025f;
            player.GetComponent<Transform>().localScale = new Vector2(playerSize, playerSize);
        }

        // The first win sets multiplier 2 and attack 1. Each later win adds 0.5 to both, so the
        // third win gives 3 and 2.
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


        // Example: beating the first boss at meter 150 sets the next one at 150 + 100 × 2 = 350,
        // and the next win there gives 350 + 250 = 600. Steps of 0.5 keep 100 ×
        // BossMeterMultiplier whole, so the int meter can equal it exactly.
        MeetBossAt = meter + (100*BossMeterMultiplier);

        // Only on Fiji; the other maps save their own record at each 100 m and at game over.
        if(GlobalManager.Instance.DATA.CurrentMapNow == "fiji" && GlobalManager.Instance.DATA.SaveData.RecordMeter_fiji < meter) {
            GlobalManager.Instance.DATA.SaveData.RecordMeter_fiji = meter;
            GlobalManager.Instance.DATA.SaveGameData(true);
        }

        // FishProgress on the spawner rises by one per beaten boss.
        FishSpawners = fishSpawn.GetComponent<FishSpawner>();
        FishSpawners.FishProgress++;

        CellSpawner = cellSpawn.GetComponent<FragmentSpawner>();

        playerhealthbarScript = PlayerHealthbar.GetComponent<HealthbarScript>();

        AudioMan = AudioManager.GetComponent<FijiAudioManager>();
        AudioMan.PlayBGM();



        FishSpawners.StartSpawn();
        CellSpawner.StartSpawn();
        RingSpawner.GetComponent<RingSpawn>().StartSpawn();

        playerhealthbarScript.isBossActivated = false;
        playerhealthbarScript.ContinueHealth();
        // MeetBossAt was moved past meter above, so Update won't raise the alert hidden here
        // again.
        Narwhal.SetActive(false);
        BossAlert.SetActive(false);

    }
}
