/*
 * Drives the player in the Tonga stage. Holding jump pushes the body upward each physics step
 * while it is below the water line at y = 2 and tilts it nose-up, and the camera follows its
 * height. Collisions with spawned fish, rings and tokens are matched by object name. They change
 * health through HealthbarScriptTonga and raise a coin target, which the CountTo coroutine counts
 * up to on screen and then saves to GlobalManager. PlayerJumpTonga sets JumpButtonPressed from
 * pointer events. The pause, boss-pause, game-over and revive methods freeze or release the body,
 * scrolling, spawners and power-up buttons together.
 */
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;

public class PlayerControllerTonga : MonoBehaviour
{
    public GameObject MenuManagerObj;
    public GameObject TutorialPanel;
    CameraShaker CameraShake;
    public Text CoinEarnedSwam;

    public GameObject FishSpawnerObj;
    public GameObject FragmentSpawnerObj;
    public GameObject BossAlertObj;

    //Collision Effect
    public GameObject WaterSplash;
    public GameObject ParticleRegular;
    public GameObject ParticleFugu;
    public GameObject ParticlePiranha;
    public GameObject ParticleFragment;
    public GameObject FishBloodParticle;

    //power-ups buttons
    public GameObject HealthPotionButton;
    public GameObject ShieldPotionButton;
    public GameObject DashPotionButton;
    public GameObject JumpButton;

    //audio
    public AudioSource FijiAudioSource;
    public AudioClip FishSoundEffect;
    public AudioClip CoinSoundEffect;
    public AudioClip RocketLaunchSoundEffect;
    public AudioClip LaserFiredSoundEffect;
    public AudioSource JumpAudioSource;
    public AudioClip NyeburSoundEffect;

    //give up panel
    public  GameObject GiveUpBar;
    GiveUpPanelScriptTonga GiveUpPanelScriptSC;

    public GameObject GameplayAdManagerObj;
    GameplayAdManager GameplayAdManagerSC;

    public GameObject HealthbarObj;
    HealthbarScriptTonga healthBar;

    public GameObject Boss;

    /// <summary>
    /// Set true by death and by both pause paths, and cleared by continue and revive, so it marks
    /// any stopped state, not only death.
    /// </summary>
    public bool isGameOver;

    public GameObject darkbgDie;
    public GameObject diePanel;
    public GameObject giveupPanel;
    Animator giveupPanelAnim;
    Animator darkbgDieAnim;
    Animator diePanelAnim;

    //rotating 


    public float Rotation_Speed;
    public float Rotation_Friction;
    public float Rotation_Smoothness;

    /// <summary>
    /// Target tilt in degrees that the body eases toward; it is reset to 0 whenever the tilt
    /// returns to level.
    /// </summary>
    float Resulting_Value_from_Input;
    Quaternion Quaternion_Rotate_From, Quaternion_Rotate_To;
    private bool decreaseRotation = false;
    private bool increaseRotation = false;

    //loading screen
    public GameObject LoadPanel;

    SpriteRenderer playerSpriteRenderer;

    public SpeedMultiplier_tonga sp;

    public Text CoinText;
    /// <summary>
    /// The value on screen. CountTo moves it toward scoreTargetLerp, so during a count it lags
    /// behind the real total.
    /// </summary>
    public int coinEarned;

    private Rigidbody2D playerRigidBody;
    public float UpperForce;
    private Vector2 playerForce;
    private float playerRotationMax = 12;
    private float playerRotationMin = 0;
    

    public Camera mainCamera;
    /// <summary>
    /// Seconds each CountTo animation takes.
    /// </summary>
    public float duration = 0.5f;
    /// <summary>
    /// Fraction of the remaining camera distance closed on each physics step.
    /// </summary>
    public float smoothSpeedCamera = 0.125f;
    /// <summary>
    /// Recomputed every physics step from the player's height in FixedUpdate; jumping needs it
    /// true.
    /// </summary>
    bool isMoveAble;
    bool rotatePlayer = false;
    float playerRotation = 0f;

    /// <summary>
    /// Set by PlayerJumpTonga on pointer down and cleared on pointer up. FixedUpdate also clears it
    /// when the player leaves the water, so a held button must be pressed again after each leap.
    /// </summary>
    public bool JumpButtonPressed = false;

    public Vector3 offsetCamera;

    /// <summary>
    /// Running coin target. It starts equal to the saved total and changes only by the amounts of
    /// pickups and shop calls, each passed on to CountTo.
    /// </summary>
    int scoreTargetLerp;

    public bool CanPauseTheGame;
    void Start()
    {
        // This reset runs before RegisterSession so that a first run can turn the tutorial boss
        // back on; swapping the two lines would leave the boss non-tutorial even on a first run.
        BossAlertObj.GetComponent<ActivateBossTonga>().isTutorialBoss = false;

        RegisterSession();

        CanPauseTheGame = true;

        // Display and target both begin at the saved total, so the first pickup counts up from it.
        coinEarned = GlobalManager.Instance.DATA.SaveData.TotalCoin;
        scoreTargetLerp = coinEarned;
        CoinText.text = coinEarned.ToString();

        playerRigidBody = gameObject.GetComponent<Rigidbody2D>();
        rotatePlayer = false;
        playerRotation = 0f;

        JumpButtonPressed = false;

        healthBar = HealthbarObj.GetComponent<HealthbarScriptTonga>();
        playerSpriteRenderer = GetComponent<SpriteRenderer>();

        diePanelAnim = diePanel.GetComponent<Animator>();
        darkbgDieAnim = darkbgDie.GetComponent<Animator>();
        giveupPanelAnim = giveupPanel.GetComponent<Animator>();

        GameplayAdManagerSC = GameplayAdManagerObj.GetComponent<GameplayAdManager>();
        GiveUpPanelScriptSC = GiveUpBar.GetComponent<GiveUpPanelScriptTonga>();

        isGameOver = false;
        decreaseRotation = false;
        increaseRotation = false;

    }

    public void RegisterSession()
    {
        // The tutorial shows only when the save lacks returningPlayer. Setting the flag here keeps
        // it from showing again once the save is written.
        if (GlobalManager.Instance.DATA.SaveData.returningPlayer == false)
        {
            TutorialPanel.SetActive(true);
            TutorialPanel.GetComponent<TutorialScript>().ActivateTutorial1();
            BossAlertObj.GetComponent<ActivateBossTonga>().isTutorialBoss = true;
            GlobalManager.Instance.DATA.SaveData.returningPlayer = true;
        }
    }

    //camera position script
    void FixedUpdate()
    {
        // The camera keeps x at 0 plus the offset and follows the player's y and z. With
        // smoothSpeedCamera 0.125 it closes 12.5% of the gap each physics step, so a 4-unit gap
        // becomes 3.5.
        Vector3 desiredPosition = new Vector3(0, gameObject.transform.position.y, gameObject.transform.position.z) + offsetCamera;
        Vector3 smoothedPosition = Vector3.Lerp(mainCamera.transform.position, desiredPosition, smoothSpeedCamera);
        mainCamera.transform.position = smoothedPosition;

       
        // Above y = 2 the player is out of the water: jumping is blocked, the held button is
        // dropped and the tilt eases back to level. The splash sound and animation play once, on
        // the physics step the player leaves the water.
        if(transform.position.y > 2)
        {
            Debug.Log("too high!");
            if (isMoveAble == true)
            {
                JumpAudioSource.Play();
                WaterSplash.GetComponent<Animator>().Play("airJump"); 
            }
            isMoveAble = false;
            JumpButtonPressed = false;
            increaseRotation = false;

            Resulting_Value_from_Input = 0;
            Quaternion_Rotate_From = transform.rotation;
            Quaternion_Rotate_To = Quaternion.Euler(0.0f, 0.0f, 0);
            // Inside FixedUpdate Time.deltaTime is the fixed step. With a 0.02 s step and
            // Rotation_Smoothness 5, the body turns 10% of the remaining way to level each step.
            transform.rotation = Quaternion.Lerp(Quaternion_Rotate_From, Quaternion_Rotate_To, Time.deltaTime * Rotation_Smoothness);

        }else if(transform.position.y < 3)
        {
            isMoveAble = true;
        }

        if (JumpButtonPressed == true && isMoveAble == true)
        {
            
            if (transform.position.y < 2)
            {
                //jump up when the button down
                playerRigidBody.velocity = Vector2.zero;
                // Lerp clamps its t of 150 to 1, so the force is exactly UpperForce. Velocity is
                // zeroed first so every push starts from rest, and the push repeats each physics
                // step while the button is held.
                playerForce = new Vector2(0, Mathf.Lerp(100, UpperForce, 150));
                playerRigidBody.AddForce(playerForce);
                // This runs on every jump step, not only the first.
                TutorialPanel.GetComponent<TutorialScript>().DeactiveTutorial1();


                

                // A jump starts the nose-up climb unless a level-out is in progress.
                if (decreaseRotation == false)
                {
                    increaseRotation = true;
                }

            }
        }


        // A short press still lets the climb run on to 50, since only reaching 50 or leaving the
        // water clears increaseRotation.
        if (increaseRotation == true)
        {
            // The target angle climbs by Rotation_Speed * Rotation_Friction each step until it
            // reaches 50 degrees. For example, 2 * 0.5 adds 1 degree per step, about 50 steps.
            if (Resulting_Value_from_Input < 50 && decreaseRotation == false)
            {
                Resulting_Value_from_Input += 1 * Rotation_Speed * Rotation_Friction;

                //new rotating code

                Quaternion_Rotate_From = transform.rotation;
                Quaternion_Rotate_To = Quaternion.Euler(0.0f, 0.0f, Resulting_Value_from_Input);
                transform.rotation = Quaternion.Lerp(Quaternion_Rotate_From, Quaternion_Rotate_To, Time.deltaTime * Rotation_Smoothness);
               

            }else if (Resulting_Value_from_Input >= 50)
            {
                // At 50 the climb stops. While the button is still held, each step sets the flag
                // again and this line clears it, so the tilt holds. Once the button is released,
                // the branch below eases the body back to level.
                increaseRotation = false;
                
            }
        }else if (increaseRotation == false)
        {
            // Any step without a climb resets the target to 0 and eases the body toward level.
            Resulting_Value_from_Input = 0;
            Quaternion_Rotate_From = transform.rotation;
            Quaternion_Rotate_To = Quaternion.Euler(0.0f, 0.0f, 0);
            transform.rotation = Quaternion.Lerp(Quaternion_Rotate_From, Quaternion_Rotate_To, Time.deltaTime * Rotation_Smoothness);
        }

        if (decreaseRotation == true)
        {
            Debug.Log("decreaseRotation = true");
            if (Resulting_Value_from_Input > 0)
            {
                Resulting_Value_from_Input -= 1 * Rotation_Speed * Rotation_Friction;

                //new rotating code

                Quaternion_Rotate_From = transform.rotation;
                Quaternion_Rotate_To = Quaternion.Euler(0.0f, 0.0f, 0);
                transform.rotation = Quaternion.Lerp(Quaternion_Rotate_From, Quaternion_Rotate_To, Time.deltaTime * Rotation_Smoothness);
                

            }else if (Resulting_Value_from_Input <= 0)
            {
                decreaseRotation = false;
            }
        }


    }

    /// <summary>
    /// Only sets the flag; the release comes from PlayerJumpTonga or from leaving the water.
    /// </summary>
    public void JumpButtonPress()
    {

        JumpButtonPressed = true;

    }



    /// <summary>
    /// Each branch compares the collider's object name with a spawned prefab's name, which Unity
    /// suffixes with (Clone). An object with any other name passes every branch and the hit has no
    /// effect here.
    /// </summary>
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.collider.name == "PoisonFish(Clone)")
        {
            Instantiate(FishBloodParticle, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(FishSoundEffect, 1f);
            Destroy(col.gameObject);
            // A poison fish costs health and gives no coins.
            healthBar.ReduceHealthFishPoison();
           
            gameObject.GetComponent<Animator>().Play("PlayerAttacked");


        }

        // Rewards: regular fish 2, fugu 3, piranha and IkanLobak 5, each also adding 0.0225
        // health; rings and Cell_02 give 10 coins and no health.
        if (col.collider.name == "RegularFish(Clone)")
        {
            Instantiate(ParticleRegular, col.transform.position, Quaternion.identity);
            Instantiate(FishBloodParticle, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(FishSoundEffect, 1f);
            Debug.Log("collided");
            // Stops any count still running before a new one starts. The new target is built on the
            // last target, so pickups in quick succession keep all of an earlier reward.
            StopCoroutine("CountTo");
            scoreTargetLerp += 2;
            // Starting it by name is what lets StopCoroutine("CountTo") find and stop it; a run
            // started from the IEnumerator form would not be stopped by the string call.
            StartCoroutine("CountTo", scoreTargetLerp);
            Destroy(col.gameObject);
            healthBar.AddHealth(0.0225f);
        }

        if (col.collider.name == "Ring(Clone)")
        {
            Instantiate(ParticleFragment, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(CoinSoundEffect, 1f);
            Debug.Log("collided");
            StopCoroutine("CountTo");
            scoreTargetLerp += 10;
            StartCoroutine("CountTo", scoreTargetLerp);
            Destroy(col.gameObject);
        }

        //ALTERNATIVE FISH
        if (col.collider.name == "Fugu(Clone)")
        {
            Instantiate(ParticleFugu, col.transform.position, Quaternion.identity);
            Instantiate(FishBloodParticle, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(FishSoundEffect, 1f);
            Debug.Log("collided2");
            StopCoroutine("CountTo");
            scoreTargetLerp += 3;
            StartCoroutine("CountTo", scoreTargetLerp);
            Destroy(col.gameObject);
            healthBar.AddHealth(0.0225f);
        }

        if (col.collider.name == "Piranha(Clone)")
        {
            Instantiate(ParticlePiranha, col.transform.position, Quaternion.identity);
            Instantiate(FishBloodParticle, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(FishSoundEffect, 1f);
            Debug.Log("collided2");
            StopCoroutine("CountTo");
            scoreTargetLerp += 5;
            StartCoroutine("CountTo", scoreTargetLerp);
            Destroy(col.gameObject);
            healthBar.AddHealth(0.0225f);
        }

        if (col.collider.name == "Cell_02(Clone)")
        {
            Instantiate(ParticleFragment, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(CoinSoundEffect, 1f);
            Debug.Log("collided2");
            StopCoroutine("CountTo");
            scoreTargetLerp += 10;
            StartCoroutine("CountTo", scoreTargetLerp);
            Destroy(col.gameObject);
        }

        if (col.collider.name == "IkanLobak(Clone)")
        {
            Instantiate(ParticlePiranha, col.transform.position, Quaternion.identity);
            Instantiate(FishBloodParticle, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(FishSoundEffect, 1f);
            Debug.Log("collided");
            StopCoroutine("CountTo");
            scoreTargetLerp += 5;
            StartCoroutine("CountTo", scoreTargetLerp);
            Destroy(col.gameObject);
            healthBar.AddHealth(0.0225f);
        }


        //SPIN TOKENS

        if (col.collider.name == "Spin(Clone)")
        {
            FijiAudioSource.PlayOneShot(CoinSoundEffect, 1f);
            Debug.Log("collided2");
            // Spin tokens bypass the coin count and are saved at once.
            GlobalManager.Instance.DATA.SaveData.Amount_SpinToken = GlobalManager.Instance.DATA.SaveData.Amount_SpinToken + 1;
            GlobalManager.Instance.DATA.SaveGameData(true);
            Destroy(col.gameObject);
        }
    }

    /// <summary>
    /// Counts the shown value from wherever it is now to target over duration seconds, one step per
    /// frame. With start 100, target 110 and duration 0.5, at 0.25 s progress is 0.5 and the text
    /// shows 105. The int cast truncates, so 105.9 shows 105, and a target below the current value
    /// counts down.
    /// </summary>
    private IEnumerator CountTo(int target)
    {
        int start = coinEarned;
        for (float timer = 0; timer < duration; timer += Time.deltaTime)
        {
            float progress = timer / duration;
            coinEarned = (int)Mathf.Lerp(start, target, progress);

            CoinText.text = coinEarned.ToString();
            yield return null;
        }

        // The loop can end before progress reaches 1, so the exact target is set afterward. Only a
        // count that runs to the end reaches the save below; one stopped by a newer pickup leaves
        // the save to the newer count.
        coinEarned = target;
        CoinText.text = coinEarned.ToString();

        GlobalManager.Instance.DATA.SaveData.TotalCoin = coinEarned;
        GlobalManager.Instance.DATA.SaveGameData(true);
    }

    /// <summary>
    /// Stops play without freezing the body: controls off, health bar and scrolling stopped, player
    /// tinted green and flipped. After 2 seconds of scaled time, Invoke opens the give-up panel.
    /// </summary>
    public void PlayerGameOver()
    {
        Debug.Log("you die!!");
        healthBar.HealthbarStop();
        sp.StopAllScrolling();
        HealthPotionButton.GetComponent<Button>().enabled = false;
        ShieldPotionButton.GetComponent<Button>().enabled = false;
        DashPotionButton.GetComponent<Button>().enabled = false;
        JumpButton.GetComponent<Button>().enabled = false;
        isGameOver = true;

        playerSpriteRenderer.color = new Color(0, 1, 0);
        playerSpriteRenderer.flipY = true;

        Invoke("popupGiveUp",2);
    }

    /// <summary>
    /// Unlike game over, pausing also locks y and stops both spawners. ContinueTheGame releases
    /// only the y lock, leaving x and rotation frozen as in normal play.
    /// </summary>
    public void PauseTheGame()
    {
        gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
        healthBar.HealthbarStop();
        sp.StopAllScrolling();
        HealthPotionButton.GetComponent<Button>().enabled = false;
        ShieldPotionButton.GetComponent<Button>().enabled = false;
        DashPotionButton.GetComponent<Button>().enabled = false;
        JumpButton.GetComponent<Button>().enabled = false;
        isGameOver = true;

        FishSpawnerObj.GetComponent<FishSpawner>().StopSpawn();
        FragmentSpawnerObj.GetComponent<FragmentSpawner>().StopSpawn();
    }

    public void ContinueTheGame()
    {
        gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        healthBar.ContinueHealth();
        sp.ResumeAllScrolling();
        HealthPotionButton.GetComponent<Button>().enabled = true;
        ShieldPotionButton.GetComponent<Button>().enabled = true;
        DashPotionButton.GetComponent<Button>().enabled = true;
        JumpButton.GetComponent<Button>().enabled = true;
        isGameOver = false;

        FishSpawnerObj.GetComponent<FishSpawner>().StartSpawn();
        FragmentSpawnerObj.GetComponent<FragmentSpawner>().StartSpawn();
    }

    /// <summary>
    /// The boss pause leaves the health bar and spawners running and pauses the boss through its
    /// isNarwhalPaused flag instead.
    /// </summary>
    public void PauseBossActive()
    {
        gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
        sp.StopAllScrolling();
        HealthPotionButton.GetComponent<Button>().enabled = false;
        ShieldPotionButton.GetComponent<Button>().enabled = false;
        DashPotionButton.GetComponent<Button>().enabled = false;
        JumpButton.GetComponent<Button>().enabled = false;
        isGameOver = true;

        Boss.GetComponent<NarwhalBosstonga>().isNarwhalPaused = true;
    }

    public void ContinueBossActive()
    {
        gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        sp.ResumeAllScrolling();
        HealthPotionButton.GetComponent<Button>().enabled = true;
        ShieldPotionButton.GetComponent<Button>().enabled = true;
        DashPotionButton.GetComponent<Button>().enabled = true;
        JumpButton.GetComponent<Button>().enabled = true;
        isGameOver = false;

        Boss.GetComponent<NarwhalBosstonga>().isNarwhalPaused = false;
    }

    /// <summary>
    /// Undoes PlayerGameOver: restores colour and orientation, adds 1 to health and re-enables the
    /// controls. The health bar resumes only when no boss is active; during a boss fight isWin is
    /// cleared instead.
    /// </summary>
    public void PlayerRevived()
    {
        sp.ResumeAllScrolling();
        playerSpriteRenderer.color = new Color(1, 1, 1);
        playerSpriteRenderer.flipY = false;
        healthBar.AddHealth(1f);
        isGameOver = false;
        HealthPotionButton.GetComponent<Button>().enabled = true;
        ShieldPotionButton.GetComponent<Button>().enabled = true;
        DashPotionButton.GetComponent<Button>().enabled = true;
        JumpButton.GetComponent<Button>().enabled = true;

        if(healthBar.isBossActivated == false)
        {
            healthBar.ContinueHealth();
        }else if(healthBar.isBossActivated == true)
        {
            healthBar.isWin = false;
        }
        
        GiveUpPanelScriptSC.CancelGiveUpPanelScript();
        // The panels close one second later. closeGiveUp starts their closing animations, and
        // DeactiveDarkbg hides them after a further second.
        Invoke("closeGiveUp",1f);

    }

    void closeGiveUp()
    {
        giveupPanelAnim.Play("GiveUpClose");
        darkbgDieAnim.Play("DarkbgFadeOut");
        StartCoroutine(DeactiveDarkbg());

    }

    IEnumerator DeactiveDarkbg()
    {
        // A real-time wait ignores Time.timeScale, so the panels still hide when time is scaled.
        yield return new WaitForSecondsRealtime(1);
        darkbgDie.SetActive(false);
        giveupPanel.SetActive(false);
    }

    public void PlayerWin()
    {
        healthBar.isWin = true;
    }
    /// <summary>
    /// Invoke finds this method by name, so renaming it requires changing the string in
    /// PlayerGameOver too.
    /// </summary>
    void popupGiveUp()
    {
        darkbgDie.SetActive(true);
        darkbgDieAnim.Play("DarkbgFadeInDie");
        giveupPanel.SetActive(true);
        giveupPanelAnim.Play("GiveUpPanel");

    }

    /// <summary>
    /// Leaves the dark background up, swaps the give-up panel for the die panel and requests an
    /// interstitial and a banner ad.
    /// </summary>
    public void GiveUp()
    {
        diePanel.SetActive(true);
        giveupPanelAnim.Play("GiveUpClose");
        diePanelAnim.Play("AlreadyDiePanel");

        GameplayAdManagerSC.ShowInterstitial();
        GameplayAdManagerSC.ShowBanner();
    }

    void pauseDie()
    {
        Debug.Log("pauseDie!");
    }

    public void GotoMainMenu()
    {
        // Waits one second before the banner is removed and Home starts loading.
        Invoke("goMainMenu", 1f);
    }

    void goMainMenu()
    {
        GameplayAdManagerSC.RemoveBanner();
        StartCoroutine(loadAsync("Home"));
    }

    /// <summary>
    /// Shows LoadPanel, then waits one frame at a time until the scene load completes; the new
    /// scene then replaces this one.
    /// </summary>
    IEnumerator loadAsync(string name)
    {
        Debug.Log("coroutine start!");
        LoadPanel.SetActive(true);
        AsyncOperation sync = SceneManager.LoadSceneAsync(name);

        while (!sync.isDone)
        {
            yield return null;
        }

    }

    /// <summary>
    /// Spawns the prefab at the position with no rotation; nothing here destroys it.
    /// </summary>
    public void PlayEffectOnce(GameObject prefab, Vector3 position)
    {
        Instantiate(prefab, position, Quaternion.identity);
    }

    /// <summary>
    /// Shop credits go through the same target as pickups, so they animate and are saved when the
    /// count finishes.
    /// </summary>
    public void PurchasedCoin(int CoinAmount)
    {
        StopCoroutine("CountTo");
        scoreTargetLerp += CoinAmount;
        StartCoroutine("CountTo", scoreTargetLerp);
        
    }

    public void BuySomething(int CoinAmount)
    {
        StopCoroutine("CountTo");
        // Subtracts the price from the target, and CountTo then counts down to it.
        scoreTargetLerp -= CoinAmount;
        StartCoroutine("CountTo", scoreTargetLerp);
    }

    void Update()
    {
        // Copies the counting value into the second text every frame so both displays stay in
        // step.
        CoinEarnedSwam.text = coinEarned.ToString();

        // Escape, which Android also sends for its back button, opens the pause menu.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            MenuManagerObj.GetComponent<MenuManager>().OpenPauseMenuTonga();
        }
    }
}
