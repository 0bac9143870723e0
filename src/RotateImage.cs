/*
 * After StartRotate, turns the image clockwise by speed degrees on every fps-th frame, using a
 * frame counter that wraps after 100.
 */
using UnityEngine;

public class RotateImage : MonoBehaviour
{
    public GameObject image;
    private bool rotate;
    public float speed;
    public int fps;

    private int countMax = 100;
    private int count;

    public void StartRotate()
    {
        rotate = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (rotate)
        {
            // With fps 3, count runs 0 to 100 then back to 0, so turns fall on 0, 3 ... 99 and
            // again at 0.
            if (count % fps == 0)
            {
                image.transform.Rotate(0, 0, -speed);
            }

            count++;
            if (count > countMax)
            {
                count = 0;
            }
        }
    }
}
