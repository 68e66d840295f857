/*
 * Spawns a Ring at x = 10 with a random integer height, first after 10 seconds and then every 25.
 * StopSpawn cancels every pending invoke on this component, and StartSpawn restarts the same
 * schedule.
 */
using UnityEngine;

public class RingSpawn : MonoBehaviour
{

    public GameObject Ring;
    public Transform thisPosition;
    private int YSpawnPos;

    void Start()
    {
        YSpawnPos = 0;
        InvokeRepeating("SpawnRing", 10f, 25f);
    }

    public void StopSpawn()
    {
        CancelInvoke();
    }

    public void StartSpawn()
    {
        YSpawnPos = 0;
        InvokeRepeating("SpawnRing", 10f, 25f);
    }

    void SpawnRing()
    {
        YSpawnPos = Random.Range(1, -3);
        Instantiate(Ring,new Vector3(10f,YSpawnPos,0f),thisPosition.rotation);
        
    }

}
