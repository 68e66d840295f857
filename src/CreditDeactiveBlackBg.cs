using UnityEngine;

public class CreditDeactiveBlackBg : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Removes itself after 1.5 seconds; the method is invoked by name.
        Invoke("destroyYourself", 1.5f);
    }

    void destroyYourself()
    {
        Destroy(gameObject);
    }
}
