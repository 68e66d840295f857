/*
 * Turns laser and rocket button presses into weapon use with cooldown bars. ShootLaserTrue and
 * FireRocketTrue only raise flags. The next Update handles each raised flag once: it records the
 * shot in the saved data, ends the Tonga boss tutorial if one is active, fires the weapon and
 * empties that weapon's bar. Each button stays disabled while its bar refills by a fixed step per
 * frame, and it is enabled again once the bar reaches 1.
 */
using UnityEngine;
using UnityEngine.UI;
   
public class PlayerAnimationControllerTonga : MonoBehaviour {
    public GameObject Camera;

     CameraShaker CameraShake;

    public GameObject TutorialPanel;
    public GameObject BossAlertObj;
    public Animator playerAnimator;
    public GameObject LaserbarFiller;
    public GameObject RocketbarFiller;
    /// <summary>
    /// Set by the button handlers and cleared in the same Update that acts on it, so one press
    /// fires once.
    /// </summary>
    bool ShootLaser;
    bool FireRocket;
    bool fillLaserBar;
    bool fillRocketBar;
    public Button LaserButton;
    public Button RocketButton;
    public AudioSource FijiAudioSource;
    public AudioClip RocketLaunchSoundEffect;
    public AudioClip LaserFiredSoundEffect;
    /// <summary>
    /// Refill progress from 0 to 1, set back to 0 when the button is enabled again.
    /// </summary>
    float laserbarfill;
    float rocketbarfill;
    public GameObject Rocket;
    RocketSummoner RocketSummon;
	void Start () {
        playerAnimator = gameObject.GetComponent<Animator>();
        RocketSummon = Rocket.GetComponent<RocketSummoner>();

        CameraShake = Camera.GetComponent<CameraShaker>();

        
        ShootLaser = false;
        FireRocket = false;
        laserbarfill = 0f;
        rocketbarfill = 0f;
        fillLaserBar = false;
        fillRocketBar = false;
        
	}

    public void ShootLaserTrue()
    {
        ShootLaser = true;
    }

    public void FireRocketTrue()
    {
        FireRocket = true;
    }
    void Update()
    {
        if (ShootLaser)
        {
            GlobalManager.Instance.DATA.SaveData.LaserFired+=1;
            GlobalManager.Instance.DATA.SaveGameData(true);
            // Only the first shot against a tutorial boss closes the tutorial, because the flag is
            // cleared right after.
            if(BossAlertObj.GetComponent<ActivateBossTonga>().isTutorialBoss)
            {
                TutorialPanel.GetComponent<TutorialScript>().DeactiveTutorial2();
                BossAlertObj.GetComponent<ActivateBossTonga>().isTutorialBoss = false;
            }
            // The camera shake and the sound come 1.25 seconds after the laser animation starts.
            Invoke("PlayLaserSFX",1.25f);
            playerAnimator.Play("SinarLaser");
            LaserbarFiller.transform.localScale = new Vector3(0,1f,1f);
            DoDisableOperation();
            ShootLaser = false;
            
        }

        if(FireRocket)
        {
            GlobalManager.Instance.DATA.SaveData.RocketFired+=1;
            GlobalManager.Instance.DATA.SaveGameData(true);
            if(BossAlertObj.GetComponent<ActivateBossTonga>().isTutorialBoss)
            {
                TutorialPanel.GetComponent<TutorialScript>().DeactiveTutorial2();
                BossAlertObj.GetComponent<ActivateBossTonga>().isTutorialBoss = false;
            }
            Invoke("PlayRocketSFX",0);
            RocketSummon.SummonRocket();
            RocketbarFiller.transform.localScale = new Vector3(0,1f,1f);
            doDisableRocket();
            FireRocket = false;
        }

        if(fillLaserBar)
        {
            if(laserbarfill<1f)
            {
            // The step is per frame, so refill time depends on frame rate: 0.005 needs about 200
            // frames for the laser and 0.002 about 500 for the rocket, roughly 3.3 and 8.3 seconds
            // at 60 fps.
            laserbarfill+=0.005f;
            LaserbarFiller.transform.localScale = new Vector3(laserbarfill,1f,1f);
            }
            else if(laserbarfill>=1f)
            {
                // Runs on the frame after the bar fills, and the bar keeps its full scale until
                // the next shot sets it to 0.
                DoEnableOperation();
            }

        }

        if(fillRocketBar)
        {
            if(rocketbarfill<1f)
            {
            rocketbarfill+=0.002f;
            RocketbarFiller.transform.localScale = new Vector3(rocketbarfill,1f,1f);
            }
            else if(rocketbarfill>=1)
            {
                doEnableRocket();
            }

        }
    }

    void PlayLaserSFX()
    {
        CameraShake.ShakeCamera(2f,1f);
        FijiAudioSource.PlayOneShot(LaserFiredSoundEffect,1f);
    }

    void PlayRocketSFX()
    {
        FijiAudioSource.PlayOneShot(RocketLaunchSoundEffect,1f);
    }

    void DoDisableOperation()
    {
            // Turning off the Button component blocks clicks during the refill; the boss's
            // BossMati also turns it back on.
            LaserButton.enabled = false;
            fillLaserBar = true;
    }

    void DoEnableOperation()
    {
            LaserButton.enabled = true;
            fillLaserBar = false;
            laserbarfill = 0f;
    }

    void doDisableRocket()
    {
            RocketButton.enabled = false;
            fillRocketBar = true;
    }


    void doEnableRocket()
    {
            RocketButton.enabled = true;
            fillRocketBar = false;
            rocketbarfill = 0f;
    }

}
