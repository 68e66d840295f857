/*
 * Loads a scene by name through a coroutine that yields each frame until Unity reports loading is
 * done.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class SceneLoader : MonoBehaviour
{

    public void LoadSceneAsync(string sceneName)
    {
        StartCoroutine(loadAsync(sceneName));
    }

    IEnumerator loadAsync(string name)
    {
        AsyncOperation sync = SceneManager.LoadSceneAsync(name);
        while (!sync.isDone)
        {
            yield return null;
        }
    }
}
