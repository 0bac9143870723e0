/*
 * Handles exit only: leaving this object sets the software wing cursor at hotspot (20,60), so the
 * wing stays outside it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class ChangeCursorWing2 : MonoBehaviour, IPointerExitHandler
{
    private Vector2 wingSpot = new Vector2(20, 60);
    public Texture2D wingTexture;
    public void OnPointerExit(PointerEventData eventData)
    {
        Cursor.SetCursor(wingTexture, wingSpot, CursorMode.ForceSoftware);
    }
}
