using UnityEngine;

public class RocketLaunch : MonoBehaviour
{
    Rigidbody2D rocketRb;
    float pushValue;

    // Start is called before the first frame update
    void Start()
    {
        pushValue = 3f;
        // Every 0.1 s the speed rises by one (4, 5, 6…), reaching about 14 units per second after
        // one second.
        InvokeRepeating("IncreaseOverTime", 0f, 0.1f);

        rocketRb = this.gameObject.GetComponent<Rigidbody2D>();

    }

    // Update is called once per frame
    void Update()
    {

        // Destroying the rocket past x = 10 also stops its repeating speed-up.
        if (this.gameObject.transform.position.x > 10)
            Destroy(this.gameObject);
    }

    void  IncreaseOverTime()
    {
        pushValue++;
        Debug.Log("pushValue : " + pushValue);
        rocketRb.velocity = new Vector2(pushValue + Time.deltaTime, 0);
    }

}
