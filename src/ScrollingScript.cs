using UnityEngine;

public class ScrollingScript : MonoBehaviour
{
Rigidbody2D rb2d;

    // Start is called before the first frame update
    void Start()
    {
        rb2d = GetComponent<Rigidbody2D>();
        // Velocity is set only once; the body keeps drifting left at 1.5 units per second.
        rb2d.velocity = new Vector2(-1.5f, 0);
    }

    // Update is called once per frame
    void Update()
    {
      
    }
}
