// Stand-in for the Unity engine's SceneManager: a load asked for is done by the host at the end of
// the frame, from the scenes the host has registered.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Host.sceneToLoad = sceneName;
        }
    }
}
