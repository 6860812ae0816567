// Plain stand-in for Unity's UnityEngine.SceneManagement, UnityEngine.UI and TMPro, with only the
// members that src/ calls; not the engine. Scene files are not read: the host builds each scene
// when sceneLoaded tells it.
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        public static Action<Scene> sceneLoaded;
        internal static string[] buildScenes;
        private static Scene active;
        private static int? pending;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(int buildIndex)
        {
            pending = buildIndex;
        }

        public static void LoadScene(string name)
        {
            pending = Array.IndexOf(buildScenes, name);
        }

        // At the frame's end: unloads every scene object, then the host builds the new scene
        internal static void EndFrame()
        {
            if (pending == null)
            {
                return;
            }
            foreach (GameObject obj in Engine.objects)
            {
                obj.destroyed = true;
            }
            Engine.objects.Clear();
            active = new Scene { buildIndex = pending.Value, name = buildScenes[pending.Value] };
            pending = null;
            sceneLoaded?.Invoke(active);
        }
    }
}

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        public float maxValue = 1;
        private float current;

        // Kept between 0 and maxValue
        public float value
        {
            get { return current; }
            set { current = Math.Clamp(value, 0, maxValue); }
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
    }
}
