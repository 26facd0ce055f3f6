// Stand-in for the engine's UI and scene modules, and for the namespaces that src/ names but does
// not use: only what src/ and the example call.
using System;

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        float fill;

        // Kept within 0..1, as the engine keeps it.
        public float fillAmount
        {
            get { return fill; }
            set { fill = Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        // The load happens at the end of the frame: the scene is emptied and built again.
        public static void LoadScene(string sceneName)
        {
            Engine.loadAsked = true;
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.sceneName };
        }
    }
}

// A namespace is only known through a type in it.
namespace UnityEngine.Video
{
    class Unused
    {
    }
}

namespace UnityEngine.Networking
{
    class Unused
    {
    }
}

namespace DG.Tweening
{
    class Unused
    {
    }
}

namespace ITSAddon
{
    class Unused
    {
    }
}
