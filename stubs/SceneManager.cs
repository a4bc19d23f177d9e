// Stand-in for UnityEngine.SceneManagement: a load takes effect at the end of the frame.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Engine.RequestLoad(sceneName); }
    }
}
