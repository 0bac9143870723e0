// A stand-in for part of the Unity engine: the keys that can be pressed (those the player offers).
namespace UnityEngine
{
    public enum KeyCode
    {
        Return,
        Space
    }
}
