using UnityEngine;
using UnityEngine.UI;

public class RotationChemistry : MonoBehaviour
{
    public Sprite[] chemicals = new Sprite[11];
    public int fps;
    public Image chemical;

    private int countMax = 100;
    private int animationID;
    private int count;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // fps must be non-zero. Because count wraps after 100 (101 values), the gap is uneven at
        // the wrap unless fps divides 101. With fps 3, frames 99 and 0 are only two frames apart.
        if (count % fps == 0)
        {
            chemical.sprite = chemicals[animationID];
            animationID++;
            if (animationID >= chemicals.Length)
            {
                animationID = 0;
            }
        }

        count++;
        if (count > countMax)
        {
            count = 0;
        }
    }
}
