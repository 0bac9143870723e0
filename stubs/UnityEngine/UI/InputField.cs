// A stand-in for part of the Unity engine: a UI text field.
namespace UnityEngine.UI
{
    public class InputField : Behaviour
    {
        public string text { get; set; } = "";
    }
}
