using UnityEngine;

/// <summary>
/// Scenery drifts left under physics.
/// </summary>
public class IslandScrolling : MonoBehaviour
{
    Rigidbody2D rb2d;

    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        // Velocity is set once. With no drag, the Rigidbody2D keeps the island moving without any
        // per-frame code.
        rb2d.velocity = new Vector2(-0.7f, 0f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
