/*
 * Sets Time.timeScale back to 1 on Start, so scaled time runs at normal speed here.
 */
using UnityEngine;
using UnityEngine.UI;

public class HomeManager : MonoBehaviour
{
    private int anu;

    void Start()
    {
        Time.timeScale = 1;
    }

    void Update()
    {
        
    }


}
