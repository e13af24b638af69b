// Stands in for the Unity engine's UI and scene modules.
using System;

namespace UnityEngine.UI
{
    public class Slider : Component { public float value; }
    public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene { public string name; }

    public static class SceneManager
    {
        public static string[] names;
        public static Action<int> fill;
        static Scene active;

        public static Scene GetActiveScene() => active;
        public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(names, sceneName));

        /// <summary>
        /// This loads at once here, while Unity finishes the load on the next frame.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.objects.Clear();
            Engine.routines.Clear();
            active.name = names[sceneBuildIndex];
            fill(sceneBuildIndex);
        }
    }
}
