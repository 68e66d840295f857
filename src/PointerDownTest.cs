/*
 * Gives the Bluetang body one upward push of 100 at start, after zeroing its velocity; Lerp(100,
 * 100, 150) is 100 whatever its t. Pointer down and up toggle AddForce, and while the flag is set
 * Update only writes to the log.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class PointerDownTest : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    bool AddForce;
    public GameObject Bluetang;
    Rigidbody2D BluetangRB;
    Vector2 bluetangforce;
    // Start is called before the first frame update
    void Start()
    {
        BluetangRB = Bluetang.GetComponent<Rigidbody2D>();
        BluetangRB.velocity = Vector2.zero;
        bluetangforce = new Vector2(0, Mathf.Lerp(100, 100, 150));
        BluetangRB.AddForce(bluetangforce);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        Debug.Log(this.gameObject.name + " is PointerDown.");
        AddForce = true;

    }

    public void OnPointerUp(PointerEventData eventData)
    {
        Debug.Log(this.gameObject.name + " is PointerUp.");
        AddForce = false;

    }

    // Update is called once per frame
    void Update()
    {
        if (AddForce == true)
        {
            Debug.Log("force added!");
           
        }
    }
}
