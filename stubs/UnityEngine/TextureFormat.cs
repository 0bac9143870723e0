// A stand-in for part of the Unity engine: a texture's pixel format.
namespace UnityEngine
{
    public enum TextureFormat
    {
        RGB24,
        RGBA32
    }
}
