// A stand-in for part of the Unity engine: a UI button; its click is what the player's "call" does.
namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
}
