// A stand-in for part of the Unity engine: what a coroutine may yield.
namespace UnityEngine
{
    public class YieldInstruction
    {
    }
}
