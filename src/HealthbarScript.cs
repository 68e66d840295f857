/*
 * Holds the player's health as a fill from 1 down to 0 and ends the run once it is spent.
 * AddHealth, ReduceHealthFishPoison and BossAttack move the fill, and each change is copied to the
 * bar's scale, which the game-over checks read instead of the fill. An emptied bar arms a one-shot
 * latch, the next frame calls PlayerController.PlayerGameOver, and only StartHealth or
 * ContinueHealth rearms it. When isWin is set, the next Update calls MeterScript.ContinueNextBoss
 * once.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Health bar of the maps played with PlayerController. The fill in healthbarfill is mirrored
/// into the bar's x scale, where 1 is full and 0 is empty. It drains every frame unless a boss fight or a stop flag holds it.
/// </summary>
public class HealthbarScript : MonoBehaviour {
    public GameObject PlayerHealthbar;
    private float healthbarfill;

    public GameObject playerz;
    private PlayerController playControl;

    private float playerRedValue;
    public bool isWin;

    public bool isBossActivated;
    public GameObject GameManagerObj;
    private MeterScript GameManagerSC;
    public bool HealthGameOver;
    /// <summary>
    /// Lets the empty bar arm HealthGameOver only once; StartHealth and ContinueHealth set it
    /// again.
    /// </summary>
    private bool isNotPeformed;
    public bool StopHealthbar;

    // Start is called before the first frame update
    void Start () {
        StartHealth();
    }

    public void StartHealth() {
        Debug.Log("StartHealth()");
        
        isWin = false;
        HealthGameOver = false;
        isBossActivated = false;
        isNotPeformed = true;
        StopHealthbar = false;
        playerRedValue = 0;
        playControl = playerz.GetComponent<PlayerController>();
        healthbarfill = 1.0f;

        GameManagerSC = GameManagerObj.GetComponent<MeterScript>();

        
    }

    /// <summary>
    /// Same reset as StartHealth except that the fill is kept, so the run goes on at its current
    /// health.
    /// </summary>
    public void ContinueHealth() {
        isWin = false;
        HealthGameOver = false;
        isBossActivated = false;
        isNotPeformed = true;
        StopHealthbar = false;
        playControl = playerz.GetComponent<PlayerController>();

        GameManagerSC = GameManagerObj.GetComponent<MeterScript>();
    }

    // Update is called once per frame
    void Update () {
        if (!isBossActivated) {

            if (!StopHealthbar) {
                if (healthbarfill > 0.0f) {
                    // A fixed step per frame, not scaled by Time.deltaTime: a full bar empties in
                    // about 3500 frames, near 58 seconds at 60 frames a second.
                    healthbarfill -= 0.00028571428f;
                    PlayerHealthbar.transform.localScale = new Vector3(healthbarfill, 1.0f, 1.0f);

                }
                else if (PlayerHealthbar.transform.localScale.x <= 0.0f && HealthGameOver ) {
                    Debug.Log("game over!!");
                    playControl.PlayerGameOver();
                    HealthGameOver = false;

                }
            }
        }
        else if (isBossActivated) {

            // Called on every boss frame, so StopHealthbar stays true after the fight until
            // ContinueHealthbarPause, StartHealth or ContinueHealth clears it.
            HealthbarStop();
            

            if (PlayerHealthbar.transform.localScale.x <= 0.0f && HealthGameOver) {
                Debug.Log("cyka blyat");
                playControl.PlayerGameOver();
                HealthGameOver = false;


                
            }
        }

        // Example: a fill of 0.0002 drains to about -0.00009, this arms HealthGameOver, and the
        // next Update calls PlayerGameOver.
        if (PlayerHealthbar.transform.localScale.x <= 0.0f && isNotPeformed) {
            HealthGameOver = true;
            isNotPeformed = false;
        }


        if (isWin) {
            GameManagerSC.ContinueNextBoss();
            isWin = false;
            
        }


    }

    public void HealthbarStop() {
        StopHealthbar = true;
        PlayerHealthbar.transform.localScale = new Vector3(healthbarfill, 1.0f, 1.0f);
    }

    public void AddHealth(float hp) {

        // Example: a fill of 0.7 plus 0.5 is capped at 1; a fill of 0.7 plus 0.2 becomes 0.9.
        if (healthbarfill + hp > 1.0f) {
            PlayerHealthbar.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            healthbarfill = 1.0f;
        }
        else if (healthbarfill + hp < 1.0f) {
            if (PlayerHealthbar.transform.localScale.x < 1.0f) {
                Debug.Log("health added! : " + hp);
                healthbarfill += hp;
                PlayerHealthbar.transform.localScale = new Vector3(healthbarfill, 1.0f, 1.0f);
            }
        }
    }

    public void ReduceHealthFishPoison() {

        // No floor: the fill may go below zero, which Update treats as an empty bar.
        healthbarfill -= 0.02f;
        PlayerHealthbar.transform.localScale = new Vector3(healthbarfill, 1.0f, 1.0f);
    }

    public void BossAttack() {
        healthbarfill -= 0.05f;
        PlayerHealthbar.transform.localScale = new Vector3(healthbarfill, 1.0f, 1.0f);
        playerz.GetComponent<Animator>().Play("PlayerAttacked");
    }

    public void ContinueHealthbarPause() {
        StopHealthbar = false;
    }

}
