// A stand-in for part of the Unity engine: the input state, which EngineHost sets.
namespace UnityEngine
{
    public static class Input
    {
        public static Vector3 mousePosition
        {
            get { return EngineHost.mousePosition; }
        }

        public static Vector2 mouseScrollDelta
        {
            get { return EngineHost.mouseScrollDelta; }
        }

        public static bool anyKeyDown
        {
            get { return EngineHost.keys.Count > 0; }
        }

        public static bool GetKey(KeyCode key)
        {
            return EngineHost.keys.Contains(key);
        }
    }
}
