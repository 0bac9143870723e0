// A stand-in for part of the Unity engine: a material. Nothing is drawn.
namespace UnityEngine
{
    public class Material : Object
    {
    }
}
