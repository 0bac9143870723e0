/*
 * Closes the linked OpenMenu whenever the pointer is pressed on this object, even if the menu is
 * already closed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UnClickMenu : MonoBehaviour, IPointerDownHandler
{
    public OpenMenu om;

    /// <summary>
    /// メニューバーも含むUIを押せば、メニューを閉じる。
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        om.Close();
    }
}
