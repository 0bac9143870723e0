/*
 * On fill, sets PageCanvas to a fixed 986 by 1100 and activates brain.
 */
using UnityEngine;

public class GashikoFillEvent : FillEvent
{
    public GameObject brain;
    public RectTransform PageCanvas;
    public override void Fill()
    {
        PageCanvas.sizeDelta = new Vector2(986, 1100);
        brain.SetActive(true);
    }
}
