/*
 * Runs a boss fight. Start resets the health bar, plays the entrance animation and schedules two
 * repeating timers: a health check every second and an attack roll every three seconds. Hits
 * arrive as trigger collisions and shrink the health bar's x scale, which is the only health value
 * the death check reads. At zero, BossMati greys out the weapon buttons, plays the exit animations
 * and pays 50 coins, and three real-time seconds later the Tonga player controller is told the
 * player won.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class NarwhalBosstonga : MonoBehaviour
{
    
    public Button PauseButton;

    public GameObject NarwhalDieParticle;
    public GameObject NarwhalHealthbar;
    /// <summary>
    /// Remaining health, kept equal to the bar's x scale; it starts at 0.9 and drops with each hit.
    /// </summary>
    private float NarwhalHealthbarMax;

    private Animator NarwhalAnim;

    public int NarwhalAttackInEveryXSecond;
    public float attackMultiplier;

    public GameObject PlayerHealthbar;

    private HealthbarScriptTonga playerHealthbarScript;
    public GameObject Player;

    private PlayerControllerTonga playCon;

    private int attack=0;
    /// <summary>
    /// Counts unpaused attack ticks since the last forced attack.
    /// </summary>
    private int attackAtemptCounter = 0;

    /// <summary>
    /// When true, AttackPlayer does nothing, but its timer keeps firing.
    /// </summary>
    public bool isNarwhalPaused = false;
    

    public GameObject LaserBtn;
    public GameObject RocketBtn;
    public GameObject PlayerShield;
     private Rigidbody2D narwhalrb;

    private Vector2 narwhalForce;

    public GameObject Langit;
    public GameObject Air;
    public GameObject AirWarna;

    private void Start()
    {
        NarwhalRage();
        
    }

    public void NarwhalRage()
    {
        // Clearing old timers first stops repeated calls from stacking duplicate schedules.
        CancelInvoke();
        isNarwhalPaused = false;
        NarwhalHealthbar.transform.localScale = new Vector3(0.9f, 0.6f, 1f);
        attackAtemptCounter = 0;
        attack = 0;
        // Overrides any inspector value, so hits start at base damage.
        attackMultiplier = 1;
        NarwhalHealthbarMax = 0.9f;
        NarwhalAnim = gameObject.GetComponent<Animator>();
        NarwhalAnim.Play("NarwhalEntrance");
        
        playCon = Player.GetComponent<PlayerControllerTonga>();
        playerHealthbarScript = PlayerHealthbar.GetComponent<HealthbarScriptTonga>();
        narwhalrb = gameObject.GetComponent<Rigidbody2D>();
        
        LaserBtn.GetComponent<Button>().interactable = true;
        RocketBtn.GetComponent<Button>().interactable = true;

        InvokeRepeating("CheckBossHealth", 1f, 1f);

        // InvokeRepeating reads the rate once, so changing this field later leaves the interval at
        // 3 seconds.
        NarwhalAttackInEveryXSecond = 3;
        InvokeRepeating("AttackPlayer", 3f, NarwhalAttackInEveryXSecond);
    }

    private void AttackPlayer()
    {
        if (!isNarwhalPaused)
        {
            // The integer Random.Range excludes its upper bound, so this gives 0, 1 or 2, and
            // attack 2 has a one-in-three chance.
            attack = Random.Range(0, 3);
            Debug.Log("att : " + attack);
            Debug.Log("att count : " + attackAtemptCounter);
            // Trace: ticks raise the counter from 0 to 3, and the fourth tick forces an attack,
            // resets it to 0 and then increments it to 1 below, so a forced attack comes at least
            // every fourth tick, about every 12 seconds.
            if (attackAtemptCounter >= 3)
            {
                Debug.Log("attack anyway.");
                NarwhalAnim.Play("NarwhalAttack");
                attackAtemptCounter = 0;
            }


            if (attack == 2)
            {
                NarwhalAnim.Play("NarwhalAttack");
                attackAtemptCounter++;
            }
            else
            {
                attackAtemptCounter++;
            }
        }
    }

    void CheckBossHealth(){
        // One hit can push the bar below zero, for example a rocket at 0.05 leaves -0.05, so the
        // scale is clamped back to 0.
        if(NarwhalHealthbar.transform.localScale.x <= 0){
            NarwhalHealthbar.transform.localScale = new Vector3(0, 0.6f, 1f);
            Debug.Log("Glory for the Motherland!");
            BossMati();
            // Cancels both repeating timers, this one included, so BossMati runs once per fight.
            CancelInvoke();
        }
    }

    void Update(){
        // Lerp(-1, 0, 0.5) is always -0.5, so the boss is put back at (0, -0.5) every frame.
        gameObject.transform.position = new Vector2(0,Mathf.Lerp(-1f, 0, 0.5f));
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.GetComponent<PolygonCollider2D>().name == "SinarLaser")
        {
            // Hits only count while the bar is above zero.
            if (NarwhalHealthbar.transform.localScale.x > 0)
            {
                // With multiplier 1 a laser removes 1/20 = 0.05 of the 0.9 bar.
                NarwhalHealthbarMax -= (1f / (20f*attackMultiplier));

                NarwhalHealthbar.transform.localScale = new Vector3(NarwhalHealthbarMax, 0.6f, 1f);

                NarwhalAnim.Play("NarwhalAttacked");
                
            }

        }


        if (other.GetComponent<PolygonCollider2D>().name == "Player")
        {
            playerHealthbarScript.BossAttack();
            
        }

        if (other.GetComponent<PolygonCollider2D>().name == "PlayerShield")
        {
            PlayerShield.SetActive(false);
            if (NarwhalHealthbar.transform.localScale.x > 0)
            {
                NarwhalHealthbarMax -= (1f / (20f*attackMultiplier));

                NarwhalHealthbar.transform.localScale = new Vector3(NarwhalHealthbarMax, 0.6f, 1f);

                NarwhalAnim.Play("NarwhalAttacked");
                
            }
            
        }

        if(other.GetComponent<PolygonCollider2D>().name == "Rocket(Clone)")
        {
            if (NarwhalHealthbar.transform.localScale.x > 0)
            {
                Destroy(other.gameObject);
                // A rocket removes 1/10 = 0.1, twice a laser hit.
                NarwhalHealthbarMax -= (1f / (10f*attackMultiplier));

                NarwhalHealthbar.transform.localScale = new Vector3(NarwhalHealthbarMax, 0.6f, 1f);

                NarwhalAnim.Play("NarwhalAttacked");

                
            }
            
        }
    }


    void BossMati()
    {
        PauseButton.interactable = true;
        // Turns the Button components back on, since the player's cooldown may have disabled them,
        // and then makes them non-interactable.
        LaserBtn.GetComponent<Button>().enabled = true;
        RocketBtn.GetComponent<Button>().enabled = true;
        
        LaserBtn.GetComponent<Button>().interactable = false;
        RocketBtn.GetComponent<Button>().interactable = false;
        NarwhalAnim.Play("NarwhalDie");
        NarwhalDieParticle.SetActive(true);
        Langit.GetComponent<Animator>().Play("langitOutNormal");
        Air.GetComponent<Animator>().Play("airOutNormal");
        AirWarna.GetComponent<Animator>().Play("airwarnaOutNormal");
        Player.GetComponent<PlayerControllerTonga>().PurchasedCoin(50);
        StartCoroutine(WaitForAWhile());
    }

     IEnumerator WaitForAWhile()
     {
        
        // The realtime wait ignores Time.timeScale, so PlayerWin still comes after three seconds
        // while paused.
        yield return new WaitForSecondsRealtime(3f);
        playCon.PlayerWin();
        NarwhalDieParticle.SetActive(false);
        
     }

}
