// A stand-in for part of the Unity engine: a script that handles the pointer's exit event.
namespace UnityEngine.EventSystems
{
    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData eventData);
    }
}
