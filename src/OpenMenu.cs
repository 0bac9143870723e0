/*
 * Toggles a menu object on and off, tracking its state in isOpen, which Open and Close also set
 * when called directly.
 */
using UnityEngine;

public class OpenMenu : MonoBehaviour
{
    public GameObject menu;
    public bool isOpen;

    public void OpenOrClose()
    {
        if (isOpen)
        {
            Close();
        }
        else
        {
            Open();
        }
    }

    public void Open()
    {
        menu.SetActive(true);
        // Making it the last sibling draws it above the other children of its parent.
        menu.GetComponent<RectTransform>().SetAsLastSibling();
        isOpen = true;
    }

    public void Close()
    {
        menu.SetActive(false);
        isOpen = false;
    }
}
