/*
 * On Event, plays an animation and removes its trigger at night. Otherwise it opens a message
 * window with the configured title and message through the EventSystem's OpenMessageWindow.
 */
using UnityEngine;

public class NeedNightError : OtherEvent
{
    public string title;
    public string message;
    public Animator animator;
    public AudioClip audioClip;
    public AudioSource audioSource;

    private GameObject ev;
    private OpenMessageWindow openMessageWindow;
    private GameObject canvas;
    private bool isNight;

    void Start()
    {
        ev = GameObject.Find("EventSystem");
        openMessageWindow = ev.GetComponent<OpenMessageWindow>();
        canvas = transform.root.gameObject;
        // The night flag is read once here, so later changes to the root's IsNight are not seen by
        // Event.
        isNight = canvas.GetComponent<IsNight>().isNight;
    }

    public override void Event()
    {
        if (isNight)
        {
            audioSource.PlayOneShot(audioClip);
            animator.SetTrigger("StartTrigger");
            // Only the night case removes the trigger, so the daytime message can open again on
            // each call.
            Destroy(GetComponent<MyEventTrigger>());
        }
        else
        {
            // The window is created at position 0,0 before its text is set.
            openMessageWindow.InstantiateMessageWindow(new Vector2(0, 0));
            openMessageWindow.ChangeMessage(title, message);
        }
    }
}
