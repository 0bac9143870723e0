/*
 * At start, reads the root object's IsNight flag and, if it is set, paints background black; later
 * changes to the flag are not picked up.
 */
using UnityEngine;
using UnityEngine.UI;

public class IsNightCheck : MonoBehaviour
{
    private GameObject canvas;
    public Image background;

    // Start is called before the first frame update
    void Start()
    {
        canvas = transform.root.gameObject;
        if (canvas.GetComponent<IsNight>().isNight)
        {
            NightChange();
        }
    }

    private void NightChange()
    {
        background.color = Color.black;
    }
}
