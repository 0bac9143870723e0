/*
 * While the pointer is over this object, the cursor shows wingTexture at hotspot (20,60),
 * software-rendered. On exit it returns to defaultTexture at (8,8) with CursorMode.Auto.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class ChangeCursorWing : MonoBehaviour,IPointerEnterHandler,IPointerExitHandler
{
    private Vector2 defaultSpot = new Vector2(8, 8);
    private Vector2 wingSpot = new Vector2(20, 60);
    public Texture2D defaultTexture;
    public Texture2D wingTexture;
    public void OnPointerEnter(PointerEventData eventData)
    {
        Cursor.SetCursor(wingTexture, wingSpot, CursorMode.ForceSoftware);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        Cursor.SetCursor(defaultTexture, defaultSpot, CursorMode.Auto);
    }
}
