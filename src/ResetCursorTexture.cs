/*
 * ResetCursor sets cursorTexture with hotspot (8,8) and CursorMode.Auto, for external callers.
 */
using UnityEngine;

public class ResetCursorTexture : MonoBehaviour
{
    public Texture2D cursorTexture;
    private Vector2 hotSpot = new Vector2(8, 8);

    public void ResetCursor()
    {
        Cursor.SetCursor(cursorTexture, hotSpot, CursorMode.Auto);
    }
}
