// A stand-in for part of the Unity engine: a UI scroll view; 1 is the top, 0 the bottom.
namespace UnityEngine.UI
{
    public class ScrollRect : Behaviour
    {
        public float verticalNormalizedPosition { get; set; } = 1f;
    }
}
