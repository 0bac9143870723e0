// A stand-in for part of the Unity engine: the mouse cursor, whose texture EngineHost shows.
namespace UnityEngine
{
    public static class Cursor
    {
        public static bool visible { get; set; } = true;

        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode cursorMode)
        {
            EngineHost.cursorTexture = texture;
            EngineHost.cursorHotSpot = hotspot;
        }
    }
}
