using UnityEngine;

/// <summary>
/// Spawns its one prefab (coin fragments, or spin tokens) at the right edge at a random height.
/// </summary>
public class FragmentSpawner : MonoBehaviour
{
    public GameObject Fragment;
    public Transform thisPosition;
    public float SpawnEvery = 5f;

    void Start()
    {
        InvokeRepeating("SpawnFragment", SpawnEvery, SpawnEvery);
    }

    public void StopSpawn()
    {
        CancelInvoke();
    }

    /// <summary>
    /// Like RingSpawn, calling it without StopSpawn first adds a second repeating spawn.
    /// </summary>
    public void StartSpawn()
    {
        InvokeRepeating("SpawnFragment", SpawnEvery, SpawnEvery);
    }

    void SpawnFragment()
    {
        Instantiate(Fragment, new Vector3(10f, Random.Range(-4f, 1.5f), 0f), thisPosition.rotation);
    }
}
