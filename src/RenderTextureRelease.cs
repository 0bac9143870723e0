/*
 * Releases rt on both enable and disable, so previous contents are discarded each time.
 */
using UnityEngine;

public class RenderTextureRelease : MonoBehaviour
{
    public RenderTexture rt;
    private void OnEnable()
    {
        rt.Release();
    }

    private void OnDisable()
    {
        rt.Release();
    }
}
