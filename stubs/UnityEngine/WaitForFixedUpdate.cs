// A stand-in for part of the Unity engine: resumes a coroutine at the next step (one a frame here).
namespace UnityEngine
{
    public sealed class WaitForFixedUpdate : YieldInstruction
    {
    }
}
