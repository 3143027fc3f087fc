// Stand-in for UnityEngine.SceneManagement (Unity scenes), headless: a scene is the set-up the host registered for its index.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the start of the next frame: destroys what is not DontDestroyOnLoad, then runs the scene's set-up.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            return Engine.RequestScene(sceneBuildIndex);
        }
    }
}
