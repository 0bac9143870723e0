/*
 * Drives the panel of eight object slots. It reads the found-state from the AllObjectEnabled on
 * the root object, and when a dropper texture matches one of the slot textures by name, it marks
 * that slot found and shows it.
 */
using UnityEngine;

public class AllObjectOnOff : MonoBehaviour
{
    public Texture2D[] allObjectTexture2D = new Texture2D[8];
    public GameObject allObjectPanel;
    public GameObject[] panels = new GameObject[8];
    private AllObjectEnabled allObjectEnabled;
    private ChangeDropper changeDropper;

    void Start()
    {
        changeDropper = GetComponent<ChangeDropper>();
        allObjectEnabled = transform.root.gameObject.GetComponent<AllObjectEnabled>();

        // On start the panel follows the stored flag: when on, every slot already found is shown;
        // when off, the panel is hidden and stored as off.
        if (allObjectEnabled.isEnable)
        {
            active = true;
            On();
            SetObjectAll();
        }
        else
        {
            active = false;
            Off();
        }
    }

    /// <summary>
    /// Gates OpenTheObjectEnable, so textures picked while the panel is off are not recorded as
    /// found.
    /// </summary>
    private bool active;
    public void OpenTheObjectEnable(Texture2D texture)
    {
        if (!active)
        {
            return;
        }
        
        // Loops over panels but indexes allObjectTexture2D, so both arrays need at least as many
        // entries as panels; both default to 8.
        for (int i = 0;i < panels.Length;i++)
        {
            if (allObjectTexture2D[i].name == texture.name)
            {
                allObjectEnabled.SetEnable(i);
                SetObject(i);
            }
        }
    }

    public void On()
    {
        active = true;
        allObjectEnabled.StartEnable(true);
        allObjectPanel.SetActive(true);
        // Turning the panel on at once checks the texture already in the dropper, so an object
        // picked before is counted.
        OpenTheObjectEnable(changeDropper.GetDropperTexture2D());
    }

    public void Off()
    {
        active = false;
        allObjectEnabled.StartEnable(false);
        allObjectPanel.SetActive(false);
    }

    public void SetObject(int id)
    {
        panels[id].SetActive(true);
    }

    public void SetObjectAll()
    {
        bool[] objectGet = allObjectEnabled.GetObjectData();
        for (int i = 0; i < panels.Length; i++)
        {
            panels[i].SetActive(objectGet[i]);
        }
    }
}
