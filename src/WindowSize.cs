/*
 * Targets 60 frames per second and a 1024x768 windowed resolution at Awake.
 */
using UnityEngine;

public class WindowSize : MonoBehaviour
{
    void Awake()
    {
        Application.targetFrameRate = 60;
        Screen.SetResolution(1024, 768, false);
    }
}
