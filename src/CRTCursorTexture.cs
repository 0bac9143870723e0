/*
 * The pointer enter and exit handlers track whether the pointer is over this UI object.
 * ChangeTexture swaps to cursorTexture, software-rendered with hotspot (8,8), only while the
 * pointer is inside; otherwise the call does nothing. CRTFillEvent and CRTErrorEvent call it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class CRTCursorTexture : MonoBehaviour, IPointerEnterHandler,IPointerExitHandler
{
    private bool cursorIN;
    public Texture2D cursorTexture;
    private Vector2 hotSpot = new Vector2(8, 8);

    public void ChangeTexture()
    {
        if(cursorIN)
        {
            Cursor.SetCursor(cursorTexture, hotSpot, CursorMode.ForceSoftware);
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        cursorIN = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        cursorIN = false;
    }
}
