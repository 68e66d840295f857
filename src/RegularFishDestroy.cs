/*
 * Destroys this object once its x position drops below -10.
 */
using UnityEngine;

public class RegularFishDestroy : MonoBehaviour
{

    private void Update()
    {
        if(gameObject.transform.position.x < -10f)
        {
            Destroy(gameObject);
        }
    }

}
