// A stand-in for part of the Unity engine: a script that handles the pointer's down event.
namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}
