/*
 * Button handlers that destroy either this object's parent or this object itself.
 */
using UnityEngine;

public class ButtonDeleteWindow : MonoBehaviour
{
    public void DeleteParentWindow()
    {
        Destroy(transform.parent.gameObject);
    }
    public void DeleteThisWindow()
    {
        Destroy(gameObject);
    }
}
