/*
 * Sets the title text to the given name plus a browser suffix. The child "PageName" Text is looked
 * up again on each enable, so ChangePageName can only work after the object has been enabled once.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControllPageName : MonoBehaviour
{
    private string browserName = " - Internet Xplorer";
    private Text pageName;
    private void OnEnable()
    {
        pageName = transform.Find("PageName").gameObject.transform.GetComponent<Text>();
    }

    public void ChangePageName(string urlName)
    {
        pageName.text = urlName + browserName;
    }
}
