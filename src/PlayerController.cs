/*
 * Drives the player fish in a Unity scene: it pushes the fish upward and tilts it, makes the
 * camera follow it, handles pickups by collision, and runs the game-over, revive, pause and
 * scene-change flows. Physics, the jump and the tilt run in FixedUpdate, while UI buttons only set
 * flags or call the public methods. Coin rewards all go through one shared target,
 * scoreTargetLerp, and a single CountTo coroutine that counts the on-screen total up to it and
 * saves it at the end. Pause, boss-pause and game over freeze the same set of buttons and set
 * isGameOver, and their matching resume methods undo them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour {


    public GameObject MenuManagerObj;
    public GameObject TutorialPanel;
    CameraShaker CameraShake;
    public Text CoinEarnedSwam;
    public GameObject FishSpawnerObj;
    public GameObject FragmentSpawnerObj;
    public GameObject BossAlertObj;

    public GameObject WaterSplash;
    public GameObject ParticleRegular;
    public GameObject ParticleFugu;
    public GameObject ParticlePiranha;
    public GameObject ParticleFragment;
    public GameObject FishBloodParticle;

    public GameObject HealthPotionButton;
    public GameObject ShieldPotionButton;
    public GameObject DashPotionButton;
    public GameObject JumpButton;

    public AudioSource FijiAudioSource;
    public AudioClip FishSoundEffect;
    public AudioClip CoinSoundEffect;
    public AudioClip RocketLaunchSoundEffect;
    public AudioClip LaserFiredSoundEffect;

    public AudioSource JumpAudioSource;
    public AudioClip NyeburSoundEffect;

    public GameObject GiveUpBar;
    GiveUpPanelScript GiveUpPanelScriptSC;

    public GameObject GameplayAdManagerObj;
    GameplayAdManager GameplayAdManagerSC;

    public GameObject Boss;

    public GameObject HealthbarObj;
    HealthbarScript healthBar;
    public bool isGameOver;
    
    // ################################################ GAMEOVER ANIMATOR ############################
    public GameObject darkbgDie;
    public GameObject diePanel;
    public GameObject giveupPanel;
    Animator giveupPanelAnim;
    Animator darkbgDieAnim;
    Animator diePanelAnim;
    // ################################################ GAMEOVER ANIMATOR ############################

    // ################################################ FIJI ROTATION ################################
    public float Rotation_Speed;
    public float Rotation_Friction;
    public float Rotation_Smoothness;
    /// <summary>
    /// Target tilt angle in degrees built up step by step while a jump tilts the fish; it is reset
    /// to zero whenever the fish eases back to level.
    /// </summary>
    private float Resulting_Value_from_Input;
    Quaternion Quaternion_Rotate_From;
    Quaternion Quaternion_Rotate_To;
    private bool decreaseRotation = false;
    private bool increaseRotation = false;
    // ################################################ FIJI ROTATION ################################

    public GameObject LoadPanel;
    SpriteRenderer playerSpriteRenderer;
    public SpeedMultiplier sp;

    public Text CoinText;
    public int coinEarned;
    Rigidbody2D playerRigidBody;
    public float UpperForce;
    Vector2 playerForce;
    float playerRotationMax = 12.0f;
    float playerRotationMin;
    public Camera mainCamera;

    /// <summary>
    /// Set each physics step from the fish's height: false once it rises past y = 2, and true again
    /// when it is back at or below 2, so jumps only take effect in the water.
    /// </summary>
    bool isMoveAble;
    bool rotatePlayer;
    float playerRotation;
    public bool JumpButtonPressed = false;
    /// <summary>
    /// Seconds one CountTo run takes to count from the shown total to its target.
    /// </summary>
    public float duration = 0.5f;
    public Vector3 offsetCamera;
    /// <summary>
    /// Fraction of the remaining camera gap closed per physics step; at 0.125 the camera covers
    /// 12.5% of the distance to its goal each step.
    /// </summary>
    public float smoothSpeedCamera = 0.125f;

    /// <summary>
    /// Running coin total that counts head toward. It is kept apart from coinEarned so a new reward
    /// adds to the final figure, not to the value shown partway through a count.
    /// </summary>
    int scoreTargetLerp;

    public bool CanPauseTheGame;

    // Use this for initialization
    void Start() {

        // Cleared before RegisterSession runs, so a first-time player's tutorial flag, set inside
        // it, is the value that stays.
        BossAlertObj.GetComponent<ActivateBoss>().isTutorialBoss = false;
        RegisterSession();
        CanPauseTheGame = true;

        // The coin display starts from the saved lifetime total, not from zero, and the count
        // target starts equal to it.
        coinEarned = GlobalManager.Instance.DATA.SaveData.TotalCoin;
        scoreTargetLerp = coinEarned;
        CoinText.text = coinEarned.ToString();
        playerRigidBody = gameObject.GetComponent<Rigidbody2D>();
        rotatePlayer = false;
        playerRotation = 0.0f;
        JumpButtonPressed = false;
        healthBar = HealthbarObj.GetComponent<HealthbarScript>();
        playerSpriteRenderer = GetComponent<SpriteRenderer>();
        diePanelAnim = diePanel.GetComponent<Animator>();
        darkbgDieAnim = darkbgDie.GetComponent<Animator>();
        giveupPanelAnim = giveupPanel.GetComponent<Animator>();
        GameplayAdManagerSC = GameplayAdManagerObj.GetComponent<GameplayAdManager>();
        GiveUpPanelScriptSC = GiveUpBar.GetComponent<GiveUpPanelScript>();
        isGameOver = false;
        decreaseRotation = false;
        increaseRotation = false;
    }

    public void RegisterSession() {
        // Only a player whose returningPlayer flag is still false sees the first tutorial and the
        // tutorial boss. The flag is set here in SaveData but this method does not call
        // SaveGameData itself.
        if (!GlobalManager.Instance.DATA.SaveData.returningPlayer) {
            TutorialPanel.SetActive(true);
            TutorialPanel.GetComponent<TutorialScript>().ActivateTutorial1();
            BossAlertObj.GetComponent<ActivateBoss>().isTutorialBoss = true;
            GlobalManager.Instance.DATA.SaveData.returningPlayer = true;
        }
    }


    void FixedUpdate() {
        // Camera Position
        Vector3 desiredPosition = new Vector3(0, gameObject.transform.position.y, gameObject.transform.position.z) + offsetCamera;
        Vector3 smoothedPosition = Vector3.Lerp(mainCamera.transform.position, desiredPosition, smoothSpeedCamera);
        mainCamera.transform.position = smoothedPosition;

        if (mainCamera.transform.position.y < 0) {

        }
        if (mainCamera.transform.position.y > 4.5f) {

        }

        // Above y = 2 the jump is cut off. Input is cleared, the rotation target is reset to
        // level, and the splash animation plays once, on the step the fish leaves the water. This
        // caps how high the fish can rise, whatever force was applied.
        if (transform.position.y > 2f) {
            Debug.Log("too high!");
            if (isMoveAble) {
                JumpAudioSource.Play();
                WaterSplash.GetComponent<Animator>().Play("airJump");
            }
            isMoveAble = false;
            JumpButtonPressed = false;
            increaseRotation = false;
            Resulting_Value_from_Input = 0f;
            Quaternion_Rotate_From = transform.rotation;
            Quaternion_Rotate_To = Quaternion.Euler(0f, 0f, 0f);
            transform.rotation = Quaternion.Lerp(Quaternion_Rotate_From, Quaternion_Rotate_To, Time.deltaTime * Rotation_Smoothness);
        }
        else if (transform.position.y < 3f) {
            // Only reached when y is 2 or below, so movement comes back as soon as the fish drops
            // back under the cutoff.
            isMoveAble = true;
        }


        if (JumpButtonPressed && isMoveAble) {
            if (transform.position.y < 2f) {
                // Zeroing the velocity first makes each push start from rest, so a falling fish
                // gets the same lift as a still one.
                playerRigidBody.velocity = Vector2.zero;
                // Mathf.Lerp clamps its third argument to 1, so with 150 this always gives
                // UpperForce; for example, UpperForce 300 gives a force of (0, 300).
                playerForce = new Vector2(0f, Mathf.Lerp(100.0f, UpperForce, 150.0f));
                // JumpButtonPressed is not cleared here, so this push repeats every physics step
                // until the fish passes y = 2 and the cutoff above clears the flag.
                playerRigidBody.AddForce(playerForce);
                TutorialPanel.GetComponent<TutorialScript>().DeactiveTutorial1();

                // ################################################ FIJI ROTATION ################################
                if (!decreaseRotation) {
                    // Tilting up only starts when no tilt-down is running, so the two never change
                    // the angle in the same step.
                    increaseRotation = true;
                }
                // ################################################ FIJI ROTATION ################################
            }
        }



        // ################################################ FIJI ROTATION ################################
        if (increaseRotation) {
            // The angle grows by Rotation_Speed times Rotation_Friction each step until it reaches
            // 50. With speed 5 and friction 1 that is 5 degrees a step, hitting 50 after 10 steps.
            // The rotation is only eased toward the target by Time.deltaTime times
            // Rotation_Smoothness, so it lags behind.
            if (Resulting_Value_from_Input < 50f && decreaseRotation == false) {
                Resulting_Value_from_Input += 1f * Rotation_Speed * Rotation_Friction;
                Quaternion_Rotate_From = transform.rotation;
                Quaternion_Rotate_To = Quaternion.Euler(0f, 0f, Resulting_Value_from_Input);
                transform.rotation = Quaternion.Lerp(Quaternion_Rotate_From, Quaternion_Rotate_To, Time.deltaTime * Rotation_Smoothness);
            }
            else if (Resulting_Value_from_Input >= 50f) {
                // Once the cap is reached the flag clears, and from the next step the branch below
                // eases the fish back toward level.
                increaseRotation = false;
            }
        }
        else if (increaseRotation == false) {
            Resulting_Value_from_Input = 0f;
            Quaternion_Rotate_From = transform.rotation;
            Quaternion_Rotate_To = Quaternion.Euler(0f, 0f, 0f);
            transform.rotation = Quaternion.Lerp(Quaternion_Rotate_From, Quaternion_Rotate_To, Time.deltaTime * Rotation_Smoothness);
        }

        // Counts the angle down by the same step as the tilt-up while easing toward level, and
        // clears itself once the value reaches zero or less.
        if (decreaseRotation) {
            Debug.Log("decreaseRotation = true");
            if (Resulting_Value_from_Input > 0f) {
                Resulting_Value_from_Input -= 1f * Rotation_Speed * Rotation_Friction;
                Quaternion_Rotate_From = transform.rotation;
                Quaternion_Rotate_To = Quaternion.Euler(0f, 0f, 0f);
                transform.rotation = Quaternion.Lerp(Quaternion_Rotate_From, Quaternion_Rotate_To, Time.deltaTime * Rotation_Smoothness);
            }
            else if (Resulting_Value_from_Input <= 0f) {
                decreaseRotation = false;
            }
        }
        // ################################################ FIJI ROTATION ################################
    }


    /// <summary>
    /// Called by the jump button; it only raises the flag, and FixedUpdate acts on it at the next
    /// physics step.
    /// </summary>
    public void JumpButtonPress() {
        JumpButtonPressed = true;
    }

    /// <summary>
    /// Pickups are matched by exact object name, so only spawned copies carrying Unity's "(Clone)"
    /// suffix count. Fish add their points and 0.0225 health, rings and Cell_02 add 10 points with
    /// no health, PoisonFish costs health, and Spin gives a spin token. Each match destroys the
    /// object it hit.
    /// </summary>
    private void OnCollisionEnter2D(Collision2D col) {

        if (col.collider.name == "PoisonFish(Clone)") {
            Instantiate(FishBloodParticle, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(FishSoundEffect, 1.0f);
            Destroy(col.gameObject);
            healthBar.ReduceHealthFishPoison();
            gameObject.GetComponent<Animator>().Play("PlayerAttacked");
        }
        if (col.collider.name == "RegularFish(Clone)") {
            Instantiate(ParticleRegular, col.transform.position, Quaternion.identity);
            Instantiate(FishBloodParticle, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(FishSoundEffect, 1.0f);
            Debug.Log("collided");
            // Any running count is stopped before a new one starts. The new target is built on the
            // last target, so the part of an earlier reward not yet counted is kept. Without the
            // stop, two counts would write to coinEarned at the same time.
            StopCoroutine("CountTo");
            scoreTargetLerp += 2;
            StartCoroutine("CountTo", scoreTargetLerp);
            Destroy(col.gameObject);
            healthBar.AddHealth(0.0225f);
        }
        if (col.collider.name == "IkanLobak(Clone)") {
            Instantiate(ParticlePiranha, col.transform.position, Quaternion.identity);
            Instantiate(FishBloodParticle, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(FishSoundEffect, 1.0f);
            Debug.Log("collided");
            StopCoroutine("CountTo");
            scoreTargetLerp += 5;
            StartCoroutine("CountTo", scoreTargetLerp);
            Destroy(col.gameObject);
            healthBar.AddHealth(0.0225f);
        }
        if (col.collider.name == "Ring(Clone)") {
            Instantiate(ParticleFragment, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(CoinSoundEffect, 1.0f);
            Debug.Log("collided");
            StopCoroutine("CountTo");
            scoreTargetLerp += 10;
            StartCoroutine("CountTo", scoreTargetLerp);
            Destroy(col.gameObject);
        }

        if (col.collider.name == "Fugu(Clone)") {
            Instantiate(ParticleFugu, col.transform.position, Quaternion.identity);
            Instantiate(FishBloodParticle, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(FishSoundEffect, 1.0f);
            Debug.Log("collided2");
            StopCoroutine("CountTo");
            scoreTargetLerp += 3;
            StartCoroutine("CountTo", scoreTargetLerp);
            Destroy(col.gameObject);
            healthBar.AddHealth(0.0225f);
        }
        if (col.collider.name == "Piranha(Clone)") {
            Instantiate(ParticlePiranha, col.transform.position, Quaternion.identity);
            Instantiate(FishBloodParticle, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(FishSoundEffect, 1.0f);
            Debug.Log("collided2");
            StopCoroutine("CountTo");
            scoreTargetLerp += 5;
            StartCoroutine("CountTo", scoreTargetLerp);
            Destroy(col.gameObject);
            healthBar.AddHealth(0.0225f);
        }


        if (col.collider.name == "Cell_02(Clone)") {
            Instantiate(ParticleFragment, col.transform.position, Quaternion.identity);
            FijiAudioSource.PlayOneShot(CoinSoundEffect, 1.0f);
            Debug.Log("collided2");
            StopCoroutine("CountTo");
            scoreTargetLerp += 10;
            StartCoroutine("CountTo", scoreTargetLerp);
            Destroy(col.gameObject);
        }

        if (col.collider.name == "Spin(Clone)") {
            FijiAudioSource.PlayOneShot(CoinSoundEffect, 1.0f);
            Debug.Log("collided2");
            GlobalManager.Instance.DATA.SaveData.Amount_SpinToken += 1;
            // Unlike coin rewards, the token is saved straight away and not at the end of a count.
            GlobalManager.Instance.DATA.SaveGameData(true);
            Destroy(col.gameObject);
        }
    }

    /// <summary>
    /// Counts coinEarned from its current value, which may be partway through an earlier count, to
    /// target over duration seconds. The int cast truncates. For example, from 100 to 110 with
    /// duration 0.5, at 0.25 s progress is 0.5 and the display shows 105. If duration is zero or
    /// less the loop is skipped and the target is shown at once.
    /// </summary>
    IEnumerator CountTo(int target) {

        int start = coinEarned;

        for (float timer = 0; timer < duration; timer += Time.deltaTime) {
            float progress = timer / duration;
            coinEarned = (int)Mathf.Lerp(start, target, progress);
            CoinText.text = coinEarned.ToString();
            yield return null;
        }

        // Setting the exact target after the loop covers the last frame, where progress never
        // reaches 1.
        coinEarned = target;
        CoinText.text = coinEarned.ToString();

        // The total is saved only when a count finishes. A count stopped early saves nothing, and
        // the count that replaces it saves the combined target.
        GlobalManager.Instance.DATA.SaveData.TotalCoin = coinEarned;
        GlobalManager.Instance.DATA.SaveGameData(true);

    }

    /// <summary>
    /// Health drain, scrolling and all four buttons stop, and the fish is tinted green and turned
    /// upside down. The give-up popup follows after 2 seconds through Invoke, which uses scaled
    /// time.
    /// </summary>
    public void PlayerGameOver() {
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

        Invoke("popupGiveUp", 2f);
    }

    public void PauseTheGame() {
        // FreezeAll stops the rigidbody in place; ContinueTheGame restores the usual constraints.
        gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
        healthBar.HealthbarStop();
        sp.StopAllScrolling();
        HealthPotionButton.GetComponent<Button>().enabled = false;
        ShieldPotionButton.GetComponent<Button>().enabled = false;
        DashPotionButton.GetComponent<Button>().enabled = false;
        JumpButton.GetComponent<Button>().enabled = false;
        // isGameOver is raised here too, so anything that reads it treats a pause the same as a
        // death.
        isGameOver = true;
        FishSpawnerObj.GetComponent<FishSpawner>().StopSpawn();
        FragmentSpawnerObj.GetComponent<FragmentSpawner>().StopSpawn();
    }

    public void ContinueTheGame() {
        // The normal play constraints: x and physics rotation stay locked, so only y moves under
        // physics and the tilt comes only from the rotation written in FixedUpdate.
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
    /// Pause used while the boss is active. Unlike PauseTheGame it leaves the health bar and
    /// spawners alone and pauses the boss through its flag; ContinueBossActive reverses it.
    /// </summary>
    public void PauseBossActive() {
        gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
        sp.StopAllScrolling();
        HealthPotionButton.GetComponent<Button>().enabled = false;
        ShieldPotionButton.GetComponent<Button>().enabled = false;
        DashPotionButton.GetComponent<Button>().enabled = false;
        JumpButton.GetComponent<Button>().enabled = false;
        isGameOver = true;
        Boss.GetComponent<NarwhalBoss>().isNarwhalPaused = true;
    }

    public void ContinueBossActive() {
        gameObject.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
        sp.ResumeAllScrolling();
        HealthPotionButton.GetComponent<Button>().enabled = true;
        ShieldPotionButton.GetComponent<Button>().enabled = true;
        DashPotionButton.GetComponent<Button>().enabled = true;
        JumpButton.GetComponent<Button>().enabled = true;
        isGameOver = false;
        Boss.GetComponent<NarwhalBoss>().isNarwhalPaused = false;
    }

    public void PlayerRevived() {
        sp.ResumeAllScrolling();
        playerSpriteRenderer.color = new Color(1, 1, 1);
        playerSpriteRenderer.flipY = false;
        // Health is raised by 1 through AddHealth, and the green tint and flip from PlayerGameOver
        // are undone above.
        healthBar.AddHealth(1f);
        isGameOver = false;
        HealthPotionButton.GetComponent<Button>().enabled = true;
        ShieldPotionButton.GetComponent<Button>().enabled = true;
        DashPotionButton.GetComponent<Button>().enabled = true;
        JumpButton.GetComponent<Button>().enabled = true;
        // The health drain resumes only outside a boss fight. During a boss fight the win flag is
        // cleared so the fight goes on.
        if (healthBar.isBossActivated == false) {
            healthBar.ContinueHealth();
        }
        else if (healthBar.isBossActivated == true) {
            healthBar.isWin = false;
        }
        
        // The give-up panel is cancelled now, and its close animation starts a second later.
        GiveUpPanelScriptSC.CancelGiveUpPanelScript();
        Invoke("closeGiveUp", 1f);
    }

    void closeGiveUp() {
        giveupPanelAnim.Play("GiveUpClose");
        darkbgDieAnim.Play("DarkbgFadeOut");
        // The panels are deactivated only after their close and fade animations have had a second
        // to play.
        StartCoroutine(DeactiveDarkbg());
    }

    IEnumerator DeactiveDarkbg() {
        // WaitForSecondsRealtime ignores Time.timeScale, so this still finishes while the game is
        // paused at time scale zero.
        yield return new WaitForSecondsRealtime(1f);
        darkbgDie.SetActive(false);
        giveupPanel.SetActive(false);
    }

    public void PlayerWin() {
        healthBar.isWin = true;
    }

    /// <summary>
    /// Called by Invoke from PlayerGameOver: it turns on the dark background and the give-up panel,
    /// then starts their opening animations.
    /// </summary>
    void popupGiveUp() {
        darkbgDie.SetActive(true);
        darkbgDieAnim.Play("DarkbgFadeInDie");
        giveupPanel.SetActive(true);
        giveupPanelAnim.Play("GiveUpPanel");
    }

    /// <summary>
    /// Final choice after dying: it swaps the give-up panel for the die panel and asks the ad
    /// manager for an interstitial and a banner.
    /// </summary>
    public void GiveUp() {
        diePanel.SetActive(true);
        giveupPanelAnim.Play("GiveUpClose");
        diePanelAnim.Play("AlreadyDiePanel");
        GameplayAdManagerSC.ShowInterstitial();
        GameplayAdManagerSC.ShowBanner();

    }

    void pauseDie() {
        Debug.Log("pauseDie!");

    }

    /// <summary>
    /// The scene change waits 1 second, then goMainMenu removes the banner and loads the "Home"
    /// scene.
    /// </summary>
    public void GotoMainMenu() {
        Invoke("goMainMenu", 1f);
    }

    void goMainMenu() {
        GameplayAdManagerSC.RemoveBanner();
        StartCoroutine(loadAsync("Home"));
    }

    /// <summary>
    /// Shows the loading panel and loads the named scene asynchronously, yielding once per frame
    /// until the load reports done.
    /// </summary>
    IEnumerator loadAsync(string name) {
        Debug.Log("coroutine start!");
        LoadPanel.SetActive(true);
        AsyncOperation sync = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(name);
        while(!sync.isDone) {
            yield return null;
        }
    }

    /// <summary>
    /// Spawns one copy of the prefab at the given spot with no rotation; nothing in this method
    /// removes it.
    /// </summary>
    public void PlayEffectOnce(GameObject prefab, Vector3 position) {
        Instantiate(prefab, position, Quaternion.identity);
    }

    /// <summary>
    /// Uses the same stop-then-restart pattern as pickups, so a purchase adds to any count in
    /// progress, and the new total is saved when the count ends.
    /// </summary>
    public void PurchasedCoin(int CoinAmount) {
        StopCoroutine("CountTo");
        scoreTargetLerp += CoinAmount;
        StartCoroutine("CountTo", scoreTargetLerp);
    }

    /// <summary>
    /// Lowers the shared target and recounts toward it, so a purchase shows as the total counting
    /// down and is saved when the count ends.
    /// </summary>
    public void BuySomething(int CoinAmount) {
        StopCoroutine("CountTo");
        scoreTargetLerp -= CoinAmount;
        StartCoroutine("CountTo", scoreTargetLerp);
    }

    // Update is called once per frame
    void Update() {
        // The second coin text is refreshed every frame from coinEarned, so it follows a CountTo
        // run as it goes.
        CoinEarnedSwam.text = coinEarned.ToString();

        // Escape, which is also the Android back button, opens the pause menu through MenuManager.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            MenuManagerObj.GetComponent<MenuManager>().OpenPauseMenu();
        }
    }
}
