/*
 * Moves a RectTransform by speed in one direction every fps-th Update. With loop set, it jumps to
 * the opposite edge once it has fully left parentCanvas. Start captures sizes, canvas size and the
 * x/y deltas, so later changes to speed, direction or sizes are ignored.
 */
using UnityEngine;

public class ObjectMove : MonoBehaviour
{
    public enum MoveDirection
    {
        Left,
        Right,
        Up,
        Down,
    }

    public MoveDirection direction;
    public float speed;
    public int fps;
    public bool loop;//ループする

    public RectTransform thisObject;
    public RectTransform parentCanvas;
    private float xMove;
    private float yMove;
    private float width;
    private float height;

    private Vector2 position;

    private float canvasWidth;
    private float canvasHeight;

    /// <summary>
    /// The counter is checked at values 0 to 100, so one cycle is 101 frames. With fps 3, steps
    /// fall on 0, 3, …, 99 and then on 0 again two frames later.
    /// </summary>
    private float count;
    private const int maxCount = 100;

    // Start is called before the first frame update
    void Start()
    {
        width = thisObject.sizeDelta.x;
        height = thisObject.sizeDelta.y;
        position = thisObject.anchoredPosition;

        canvasWidth = parentCanvas.sizeDelta.x;
        canvasHeight = parentCanvas.sizeDelta.y;

        switch(direction)
        {
            case MoveDirection.Left:
                xMove = speed * -1;
                yMove = 0;
                break;
            case MoveDirection.Right:
                xMove = speed;
                yMove = 0;
                break;
            case MoveDirection.Down:
                xMove = 0;
                yMove = speed * -1;
                break;
            case MoveDirection.Up:
                xMove = 0;
                yMove = speed;
                break;
            default: break;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (count % fps == 0)
        {
            position.x += xMove;
            position.y += yMove;

            if(loop)
            {
                // The bounds treat anchored position 0 as the canvas centre. An object has left
                // when its centre is half the canvas plus half its size away. E.g. with canvas 800
                // and object 100, passing -450 jumps to 450 and passing 450 jumps to -450.
                if (position.x < (-canvasWidth / 2) - width / 2)
                {
                    position.x = (canvasWidth / 2) + width / 2;
                }
                else if (position.x > (canvasWidth / 2) + width / 2)
                {
                    position.x = (-canvasWidth / 2) - width / 2;
                }

                if (position.y < (-canvasHeight / 2) - height / 2)
                {
                    position.y = (canvasHeight / 2) + height / 2;
                }
                else if (position.y > (canvasHeight / 2) + height / 2)
                {
                    position.y = (-canvasHeight / 2) - height / 2;
                }
            }
            thisObject.anchoredPosition = position;
        }
        count++;
        if (count > maxCount)
        {
            count = 0;
        }
    }
}
