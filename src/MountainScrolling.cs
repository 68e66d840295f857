using UnityEngine;

/// <summary>
/// Home backdrop layer moving at 0.2, slower than the islands at 0.7, for a depth effect.
/// </summary>
public class MountainScrolling : MonoBehaviour {
    Rigidbody2D rb2d;
    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        // Set once. The Rigidbody2D keeps the velocity from then on.
        rb2d.velocity = new Vector2(-0.2f, 0f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
