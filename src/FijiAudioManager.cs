using UnityEngine;

/// <summary>
/// Music of a gameplay scene: each Play call switches the one audio source to that clip.
/// </summary>
public class FijiAudioManager : MonoBehaviour
{
    public AudioSource TheAudioSource;
    public AudioClip BGM;
    public AudioClip BossAlert;
    public AudioClip BossFight;

    public void PlayBossAlert()
    {
        TheAudioSource.clip = BossAlert;
        TheAudioSource.Play();
    }

    public void PlayBossFight()
    {
        TheAudioSource.clip = BossFight;
        TheAudioSource.Play();
    }

    public void PlayBGM()
    {
        TheAudioSource.clip = BGM;
        TheAudioSource.Play();
    }
}
