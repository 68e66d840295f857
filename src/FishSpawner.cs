using UnityEngine;

/// <summary>
/// Spawns the fish at the right edge at a random height. FishProgress, raised after each boss,
/// lets more kinds in: at first regular, poison and fugu, then piranha, then IkanLobak.
/// </summary>
public class FishSpawner : MonoBehaviour
{
    public GameObject RegularFish;
    public GameObject PoisonFish;
    public GameObject Fugu;
    public GameObject Piranha;
    public GameObject IkanLobak;
    public Transform thisPosition;
    public int FishProgress;

    void Start()
    {
        // The first fish comes after 1 second, then one every 1.5 seconds.
        InvokeRepeating("SpawnFish", 1f, 1.5f);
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
        InvokeRepeating("SpawnFish", 1f, 1.5f);
    }

    void SpawnFish()
    {
        GameObject[] fishes = { RegularFish, PoisonFish, Fugu, Piranha, IkanLobak };
        int kinds = 3 + FishProgress;
        if (kinds > fishes.Length)
        {
            kinds = fishes.Length;
        }
        GameObject fish = fishes[Random.Range(0, kinds)];
        Instantiate(fish, new Vector3(10f, Random.Range(-4f, 1.5f), 0f), thisPosition.rotation);
    }
}
