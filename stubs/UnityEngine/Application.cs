// A stand-in for part of the Unity engine: the running application.
namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;

        public static void Quit()
        {
            EngineHost.quit = true;
        }
    }
}
