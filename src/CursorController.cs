/*
 * Shows a finger cursor while the pointer is over this UI element and the default cursor when it
 * leaves or presses, and forwards each press to the OtherEvent component on the same object.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CursorController : MonoBehaviour, IPointerDownHandler, IPointerEnterHandler, IPointerExitHandler
{
    public Texture2D defaultCursor;
    public Texture2D fingerCursor;
    public OtherEvent otherEvent;

    /// <summary>
    /// The same 8 by 8 pixel hotspot is used for both cursors.
    /// </summary>
    private Vector2 hotSpot = new Vector2(8f, 8f);

    void Start()
    {
        // Any OtherEvent assigned in the Inspector is replaced by the one found on this object.
        otherEvent = GetComponent<OtherEvent>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // Event runs before the cursor resets.
        otherEvent.Event();
        Cursor.SetCursor(defaultCursor, hotSpot, CursorMode.Auto);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        Cursor.SetCursor(fingerCursor, hotSpot, CursorMode.Auto);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Cursor.SetCursor(defaultCursor, hotSpot, CursorMode.Auto);
    }
}
