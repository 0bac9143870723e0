/*
 * After StartOpen, Update shifts the RectTransform right by speed every fps-th frame while its
 * anchored x is below the width captured in Start.
 */
using UnityEngine;

public class DoorOpen : MonoBehaviour
{
    public RectTransform thisObject;
    private float width;

    private Vector2 position;

    public float speed;
    public int fps;

    private int count;
    private const int countMax = 100;

    private bool open;

    public void StartOpen()
    {
        open = true;
    }

    void Start()
    {
        width = thisObject.sizeDelta.x;
        position = thisObject.anchoredPosition;
    }

    private void Update()
    {
        if(!open)
        {
            return;
        }
        if(count % fps == 0)
        {
            // E.g. width 200, speed 50, start x 0: x steps to 50, 100, 150, 200, then stops.
            if(width - position.x > 0)
            {
                position.x += speed;
                thisObject.anchoredPosition = position;
            }
        }
        count++;
        if(count > countMax)
        {
            count = 0;
        }
    }
}
