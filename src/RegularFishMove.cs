/*
 * Sets the Rigidbody2D velocity once at Start, sending the fish left at about 2.5 units per
 * second.
 */
using UnityEngine;

public class RegularFishMove : MonoBehaviour
{

    private Rigidbody2D FishRigidBody;

    void Start()
    {
        FishRigidBody = gameObject.GetComponent<Rigidbody2D>();
        FishRigidBody.velocity = new Vector2(-2.5f + Time.deltaTime, 0f);
    }

}
