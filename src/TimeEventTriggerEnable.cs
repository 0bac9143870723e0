using UnityEngine;

public class TimeEventTriggerEnable : MonoBehaviour
{
    private GameObject timeObject;

    void Start()
    {
        // Requires TaskBar2/TimeFill directly under the root at Start, or this throws.
        timeObject = transform.root.gameObject.transform.Find("TaskBar2").gameObject.transform.Find("TimeFill").gameObject;
        // Needs a ChangeNight on the same object. TimeFill is enabled and armed only in daytime.
        if (!GetComponent<ChangeNight>().CheckNight())
        {
            timeObject.SetActive(true);
            timeObject.GetComponent<MyEventTrigger>().SetUp();
        }
    }

    private void OnDestroy()
    {
        // Hides TimeFill again whenever this object goes away, unless Start never found it or it
        // is already gone.
        if (timeObject)
        {
            timeObject.SetActive(false);
        }
    }
}
