// A stand-in for part of the Unity engine: a running coroutine, resumed by EngineHost in engine time.
using System;
using System.Collections;

namespace UnityEngine
{
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        private readonly IEnumerator routine;
        internal object wait;
        internal double resumeAt;
        internal int steppedFrame = -1;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal void Step()
        {
            steppedFrame = EngineHost.frameCount;
            try
            {
                if (!routine.MoveNext())
                {
                    done = true;
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.Log(e);
                done = true;
                return;
            }
            wait = routine.Current;
            if (wait is WaitForSeconds w)
            {
                resumeAt = EngineHost.time + w.seconds;
            }
        }
    }
}
