/*
 * Removes its own game object 1.25 seconds after Start, through a delayed Invoke call.
 */
using UnityEngine;

public class ParticleSingleShot : MonoBehaviour {
    private ParticleSystem ps;
 public void Start()
    {
         Invoke("SelfDestroy",1.25f);
    }

    public void SelfDestroy()
    {
     Destroy(gameObject);
    }
    
}
