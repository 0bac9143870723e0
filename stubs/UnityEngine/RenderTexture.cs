// A stand-in for part of the Unity engine: a render texture, of which only "created" is kept.
namespace UnityEngine
{
    public class RenderTexture : Texture
    {
        private bool created;

        public bool Create()
        {
            return created = true;
        }

        public bool IsCreated()
        {
            return created;
        }

        public void Release()
        {
            created = false;
        }
    }
}
