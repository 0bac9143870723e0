/*
 * Base for custom click actions: MyEventTrigger calls Event, which does nothing unless overridden.
 */
using UnityEngine;

public class OtherEvent : MonoBehaviour
{
    public virtual void Event()
    {
    }
}
