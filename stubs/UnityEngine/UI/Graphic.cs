// A stand-in for part of the Unity engine: a UI graphic. Nothing is drawn; its state is kept.
namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
    }
}
