/*
 * Keeps which of eight collectable objects have been found and whether the all-objects panel is
 * on; both are read from StaticData in Start, and StartEnable writes the on/off flag back to
 * StaticData.
 */
using UnityEngine;

public class AllObjectEnabled : MonoBehaviour
{
    public bool[] objectGet = new bool[8];

    public bool isEnable;

    void Start()
    {
        // The flag is only raised here, never cleared, so a true value already set on the
        // component survives even when StaticData says off.
        if (StaticData.isAllObjectEnable)
        {
            isEnable = true;
        }

        objectGet = StaticData.objects;
    }

    public void StartEnable(bool enable)
    {
        isEnable = enable;
        StaticData.isAllObjectEnable = enable;
    }

    public void SetEnable(int id)
    {
        objectGet[id] = true;
    }

    public bool[] GetObjectData()
    {
        return objectGet;
    }
}
