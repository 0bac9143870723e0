/*
 * Sends the inspector-set linkID to the browser, first to BackAndForward.NewLinkID and then to
 * PageTransition.PageSelecterID, the same order MyEventTrigger uses for Link clicks; PageTrans
 * relies on Start having found the browser.
 */
using UnityEngine;

public class AutoPageTransDefault : MonoBehaviour
{
    public int linkID;

    private GameObject browser;
    private PageTransition pageTransition;
    // Start is called before the first frame update
    void Start()
    {
        browser = transform.root.gameObject.transform.Find("Browser(Clone)").gameObject;
        pageTransition = browser.GetComponent<PageTransition>();
    }
    public void PageTrans()
    {
        browser.GetComponent<BackAndForward>().NewLinkID(linkID);
        browser.GetComponent<PageTransition>().PageSelecterID(linkID);
    }
}
