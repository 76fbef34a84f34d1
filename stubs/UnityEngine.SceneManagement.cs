// Stand-in for Unity's scene manager (namespace UnityEngine.SceneManagement), not Unity itself:
// scenes by build index, built by the builders that the host registers in Engine.Scenes. A load
// happens at once; a single load removes every object not kept by DontDestroyOnLoad.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single)
        {
            Engine.Load(sceneBuildIndex, mode == LoadSceneMode.Additive);
            return new AsyncOperation();
        }

        public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex)
        {
            Engine.Unload(sceneBuildIndex);
            return new AsyncOperation();
        }

        public static Scene GetSceneByBuildIndex(int buildIndex) => new Scene { buildIndex = buildIndex };

        public static bool SetActiveScene(Scene scene)
        {
            Engine.activeScene = scene.buildIndex;
            return true;
        }
    }
}
