/*
 * Spawns a copy of the Rocket prefab at this object's position and rotation.
 */
using UnityEngine;

public class RocketSummoner : MonoBehaviour
{
    public GameObject Rocket;

    public void SummonRocket()
    {
        Instantiate(Rocket, this.gameObject.transform.position, this.gameObject.transform.rotation);
    }
}
