// Stand-in for UnityEngine.SceneManagement (Unity scenes), headless: a scene is the set-up the host registered for its index.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal int m_iIndex;

        public int buildIndex
        {
            get { return m_iIndex; }
        }
    }

    public static class SceneManager
    {
        /// <summary>At the start of the next frame: destroys what is not DontDestroyOnLoad, then runs the scene's set-up.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            return Engine.RequestScene(sceneBuildIndex);
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.RequestScene(sceneBuildIndex);
        }

        public static Scene GetActiveScene()
        {
            Scene s = new Scene();
            s.m_iIndex = Engine.s_iActiveScene;
            return s;
        }
    }
}
