/*
 * Passes minimize, close and rename requests on to the TabControl on the root canvas.
 * PageTransition calls ChangeTabName after each page load. The lookup happens in Start, so calls
 * made before it run will fail.
 */
using UnityEngine;

public class TabCaller : MonoBehaviour
{
    private GameObject canvas;
    private TabControl tc;
    private void Start()
    {
        canvas = transform.root.gameObject;
        tc = canvas.GetComponent<TabControl>();
    }
    public void ButtonMinus()
    {
        tc.TabOpenOrClose();
    }

    public void ButtonX()
    {
        tc.EndTab();
    }

    public void ChangeTabName(string name)
    {
        tc.ChangeName(name);
    }
}
