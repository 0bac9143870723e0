// A stand-in for part of the Unity engine: loading a scene, at the end of the frame, by its name.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            EngineHost.nextScene = sceneName;
        }
    }
}
