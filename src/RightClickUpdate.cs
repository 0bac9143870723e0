/*
 * Opens the RightClickMenu on the root object when this object gets a right-button press; other
 * buttons are ignored.
 */
using UnityEngine.EventSystems;
using UnityEngine;

public class RightClickUpdate : MonoBehaviour, IPointerDownHandler
{
    private RightClickMenu rightClickMenu;
    private void Awake()
    {
        // Looked up in Awake, so it is ready before any pointer event arrives.
        rightClickMenu = transform.root.gameObject.GetComponent<RightClickMenu>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if (eventData.button == PointerEventData.InputButton.Right)
        {
            rightClickMenu.OpenMenu();
        }
    }
}
