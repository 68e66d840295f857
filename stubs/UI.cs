// Stand-in for the Unity engine (not Unity): the UI, event-system and scene-management parts that
// the game's scripts call, and the two namespaces that some scripts import without using.
using UnityEngine;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;

        /// <summary>The Image on the button's object, which shows it.</summary>
        public Image image => GetComponent<Image>();
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Slider : MonoBehaviour
    {
        public float value;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>A load asked for takes effect at the end of the frame; the host registers the scenes.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.RequestLoad(sceneName);

        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.RequestLoad(sceneName);
    }
}

namespace Gamekit2D { }

namespace UnityStandardAssets.CrossPlatformInput { }
