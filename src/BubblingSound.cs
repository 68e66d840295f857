/*
 * Fades a bubble sound on this object's AudioSource in or out and switches the bubble particle
 * emission on or off to match. BubbleVolumeUp and BubbleVolumeDown each stop any running fade
 * before starting theirs, so the most recent call always decides the outcome.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubblingSound : MonoBehaviour
{
    int volume;
    public GameObject BubbleParticle;
    private ParticleSystem BubbleParticleSystem;
    bool ParticleEmissionEnabled;
    // Start is called before the first frame update
    void Start()
    {
        volume = 0;
        BubbleParticleSystem = BubbleParticle.GetComponent<ParticleSystem>();
        gameObject.GetComponent<AudioSource>().volume = 0f;
        ParticleEmissionEnabled = false;
    }

    public void BubbleVolumeUp()
    {
        StopAllCoroutines();
        StartCoroutine(PlayBubblingSound());

    }
    public void BubbleVolumeDown()
    {
        StopAllCoroutines();
        StartCoroutine(StopBubblingSound());
    }
    IEnumerator PlayBubblingSound()
    {
        

        ParticleEmissionEnabled = true;
        // The emission module is a struct, but setting enabled on this copy writes through to the
        // particle system.
        var emission = BubbleParticleSystem.emission;
        emission.enabled = ParticleEmissionEnabled;
        
        // Steps 0.1 per frame. From 0 it takes eight frames (0.8 ends the loop), and then the
        // volume is clamped to 0.75. The fade speed follows the frame rate, not elapsed time.
        while(gameObject.GetComponent<AudioSource>().volume < 0.75)
        {
            gameObject.GetComponent<AudioSource>().volume += 0.1f;
            yield return null;
        }
        gameObject.GetComponent<AudioSource>().volume = 0.75f;
        
        
    }
    IEnumerator StopBubblingSound()
    {
        
        ParticleEmissionEnabled = false;
        var emission = BubbleParticleSystem.emission;
        emission.enabled = ParticleEmissionEnabled;
        
        // Fades out by 0.1 per frame and then clamps to zero; a fade-in still running is stopped
        // first.
        while(gameObject.GetComponent<AudioSource>().volume > 0)
        {
            gameObject.GetComponent<AudioSource>().volume -= 0.1f;
           
            yield return null;
        }
        gameObject.GetComponent<AudioSource>().volume = 0f;
        
        
    }
}
