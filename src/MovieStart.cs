/*
 * When filled, removes its event trigger, plays a sound and fires the animator's start trigger.
 * PageTrans then passes linkID to the browser's BackAndForward and PageTransition components.
 */
using UnityEngine;

public class MovieStart : FillEvent
{
    public AudioClip audioClip;
    public Animator animator;
    public int linkID;

    private GameObject browser;
    private PageTransition pageTransition;
    private AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        // Needs an object named Browser(Clone) directly under the root; otherwise Find returns
        // null and reading gameObject throws.
        browser = transform.root.gameObject.transform.Find("Browser(Clone)").gameObject;
        pageTransition = browser.GetComponent<PageTransition>();
    }

    public override void Fill()
    {
        Destroy(GetComponent<MyEventTrigger>());
        audioSource.PlayOneShot(audioClip);
        animator.SetTrigger("StartTrigger");
    }

    /// <summary>
    /// Uses the references cached in Start, so Start must have run first.
    /// </summary>
    public void PageTrans()
    {
        browser.GetComponent<BackAndForward>().NewLinkID(linkID);
        pageTransition.PageSelecterID(linkID);
    }
}
