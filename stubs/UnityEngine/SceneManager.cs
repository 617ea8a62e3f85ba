// Stand-in for Unity's scene loading (UnityEngine.SceneManagement). Scene files are not here: the
// host builds a scene's objects once it is the active scene. Build indices go in the order that
// scenes are first loaded.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    public static class SceneManager
    {
        static readonly List<string> buildScenes = new List<string>();
        static Scene active;

        public static Scene GetActiveScene() => active;

        // Unloads every object of the active scene; time scale and audio pause stay as they are.
        public static void LoadScene(string sceneName)
        {
            foreach (var go in Host.objects.ToArray())
                Host.Unload(go);
            if (!buildScenes.Contains(sceneName))
                buildScenes.Add(sceneName);
            active = new Scene { name = sceneName, buildIndex = buildScenes.IndexOf(sceneName) };
            Time.timeSinceLevelLoad = 0f;
        }

        public static void LoadScene(int sceneBuildIndex) => LoadScene(buildScenes[sceneBuildIndex]);
    }
}
