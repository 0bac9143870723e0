/*
 * Forwards the event to GameStart, beginning its menu-to-MainScene sequence.
 */
using UnityEngine;

public class StartEvent : OtherEvent
{
    public GameStart start;
    public override void Event()
    {
        start.Youkoso();
    }
}
