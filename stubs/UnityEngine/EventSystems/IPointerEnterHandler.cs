// A stand-in for part of the Unity engine: a script that handles the pointer's enter event.
namespace UnityEngine.EventSystems
{
    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData eventData);
    }
}
