// A stand-in for part of the Unity engine: how a cursor texture is drawn.
namespace UnityEngine
{
    public enum CursorMode
    {
        Auto,
        ForceSoftware
    }
}
