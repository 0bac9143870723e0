/*
 * Start finds the Browser(Clone) child of the root object and caches its PageTransition. PageTrans
 * then passes the fixed id 31 to PageSelecterID, without recording a BackAndForward entry.
 */
using UnityEngine;

public class AutoPageTrans : MonoBehaviour
{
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
        pageTransition.PageSelecterID(31);
    }
}
