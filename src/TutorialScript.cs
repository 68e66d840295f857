using UnityEngine;

/// <summary>
/// The tutorial panel's two steps: the jump hint and the boss hint. Hiding a hidden step does
/// nothing, since every jump hides the first one.
/// </summary>
public class TutorialScript : MonoBehaviour
{
    public GameObject Tutorial1;
    public GameObject Tutorial2;

    public void ActivateTutorial1()
    {
        Tutorial1.SetActive(true);
    }

    public void DeactiveTutorial1()
    {
        Tutorial1.SetActive(false);
    }

    public void ActivateTutorial2()
    {
        Tutorial2.SetActive(true);
    }

    public void DeactiveTutorial2()
    {
        Tutorial2.SetActive(false);
    }
}
