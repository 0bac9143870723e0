// A stand-in for part of the Unity engine: a video player. Nothing is shown; it only knows it plays.
namespace UnityEngine.Video
{
    public class VideoPlayer : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }
}
