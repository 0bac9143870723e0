// A stand-in for part of the Unity engine: an audio source. Nothing is heard; it plays in engine time.
using System;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        [NonSerialized] private double clipEnd = -1;
        [NonSerialized] private double shotEnd = -1;

        public bool isPlaying
        {
            get { return EngineHost.time < Math.Max(clipEnd, shotEnd); }
        }

        public void Play()
        {
            if (clip)
            {
                clipEnd = loop ? double.PositiveInfinity : EngineHost.time + clip.length;
            }
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (clip)
            {
                shotEnd = Math.Max(shotEnd, EngineHost.time + clip.length);
            }
        }

        public void Stop()
        {
            clipEnd = -1;
            shotEnd = -1;
        }
    }
}
