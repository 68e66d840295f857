/*
 * Plays the assigned click clip once on the assigned audio source, and PlayOneShot lets quick
 * clicks overlap.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayClickSoundEffect : MonoBehaviour {
    public AudioSource TheAudioSource;
    public AudioClip ClickSFX;
    
    public void PlayClickSFXSingle(){
        TheAudioSource.PlayOneShot(ClickSFX);
    }
}
