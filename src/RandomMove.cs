using UnityEngine;

/// <summary>
/// Jumps the element to a random spot every fps frames.
/// </summary>
public class RandomMove : MonoBehaviour
{
    public int fps;

    public float minX, maxX, minY, maxY;

    public RectTransform thisObject;

    private Vector2 position;

    private int count;
    private const int maxCount = 100;
    // Start is called before the first frame update
    void Start()
    {
        position = thisObject.anchoredPosition;
    }

    // Update is called once per frame
    void Update()
    {
        if (count % fps == 0)
        {
            // Float Range includes both ends; min greater than max still returns a value between
            // them.
            position.x = Random.Range(minX, maxX);
            position.y = Random.Range(minY, maxY);

            thisObject.anchoredPosition = position;
        }
        count++;
        if (count > maxCount)
        {
            count = 0;
        }
    }
}
