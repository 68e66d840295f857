using UnityEngine;
using UnityEngine.SceneManagement;

public class CreditWaitScript : MonoBehaviour
{
    public GameObject GroupText;

    // Start is called before the first frame update
    void Start()
    {
        // The text group appears 10 seconds after the scene starts; the method is invoked by name.
        Invoke("ActivateText", 10f);
    }
    private void ActivateText()
    {
        GroupText.SetActive(true);
    }

    public void LoadHomeScene()
    {
        // The scene "Home" must be in the build settings.
        SceneManager.LoadScene("Home");
    }
    // Update is called once per frame
    void Update()
    {
      
    }
}
