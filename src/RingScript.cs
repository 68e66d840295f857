/*
 * Moves a ring left at about 2 units per second, resetting its velocity every physics step while
 * it bobs up and down.
 */
using UnityEngine;

public class RingScript : MonoBehaviour
{

    private Rigidbody2D FishRigidBody;
    private float RingYVelocity;

    public bool isDown;

    void Start()
    {
        RingYVelocity = 0.5f;
        isDown = false;
        FishRigidBody = gameObject.GetComponent<Rigidbody2D>();
    }

    void FixedUpdate()
    {
        FishRigidBody.velocity = new Vector2(-2f + Time.deltaTime, RingYVelocity + Time.deltaTime);

        // The ring starts rising at 0.5, then falls at 1 above y = 0 and rises at 1 below y = -2,
        // so it oscillates between those heights.
        if(gameObject.transform.position.y > 0f)
        {
            RingYVelocity = -1f;
        }
        if(gameObject.transform.position.y < -2f)
        {
            RingYVelocity = 1f;
        }
    }

    void RingDown()
    {
        RingYVelocity = -0.5f;
    }

    void RingUp()
    {
        RingYVelocity = 0.5f;
    }

}
