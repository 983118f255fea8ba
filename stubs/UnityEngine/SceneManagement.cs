// Stand-in for Unity's scene manager (UnityEngine.SceneManagement): the scenes are those of the build
// list that the host sets, and a load takes effect at the end of the frame (see Host.cs).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            int index = Host.scenes.IndexOf(sceneName);
            if (index < 0)
                Debug.LogError($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings.");
            else
                Host.pendingScene = index;
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            if (sceneBuildIndex < 0 || sceneBuildIndex >= Host.scenes.Count)
                Debug.LogError($"Scene with build index {sceneBuildIndex} couldn't be loaded because it has not been added to the build settings.");
            else
                Host.pendingScene = sceneBuildIndex;
        }

        public static Scene GetActiveScene() => new Scene
        {
            name = Host.activeScene < 0 ? "" : Host.scenes[Host.activeScene],
            buildIndex = Host.activeScene,
        };
    }
}
