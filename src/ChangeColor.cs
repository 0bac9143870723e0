using UnityEngine;
using UnityEngine.UI;

public class ChangeColor : MonoBehaviour
{
    public UnityEngine.UI.Image image;
    private Color startColor;
    private Color endColor;
    private bool colorChange;
    private float t;

    // Start is called before the first frame update
    void Start()
    {
        // Replaces any image set in the inspector with this object's own Image.
        image = transform.GetComponent<Image>();
        startColor = new Color(255, 75, 75, 255);
        endColor = new Color(0, 0, 255, 255);
    }

    public void StartColorChange()
    {
        colorChange = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (colorChange == true)
        {
            // Once started, the shift repeats every frame until blue is full, so its speed depends on
            // frame rate.
            if (image.color.b < 1)
            {
                image.color = new Color(image.color.r - 0.05f, image.color.g - 0.05f, image.color.b + 0.05f, 255);
            }
        }
    }
}
