/*
 * Base component whose virtual Fill does nothing until a subclass overrides it.
 */
using UnityEngine;

public class FillEvent : MonoBehaviour
{
    public virtual void Fill()
    {
    }
}
