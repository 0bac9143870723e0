// A stand-in for part of the Unity engine: what a pointer event tells its handler.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public enum InputButton
        {
            Left,
            Right
        }

        public InputButton button { get; set; }
    }
}
