/*
 * Loads the four back and forward button textures from Resources when the component starts. Any
 * values set in the Inspector are replaced. A texture becomes null if its asset is missing or is
 * not a Texture2D.
 */
using UnityEngine;

public class ButtonTextures : MonoBehaviour
{
    public Texture2D textureButtonBack;
    public Texture2D textureButtonBackMono;
    public Texture2D textureButtonForward;
    public Texture2D textureButtonForwardMono;

    private const string pathButtonBack = "Picture/button_back";
    private const string pathButtonBackMono = "Picture/button_back_mono";
    private const string pathButtonForward = "Picture/button_forward";
    private const string pathButtonForwardMono = "Picture/button_forward_mono";
    void Start()
    {
        textureButtonBack = Resources.Load(pathButtonBack) as Texture2D;
        textureButtonBackMono = Resources.Load(pathButtonBackMono) as Texture2D;
        textureButtonForward = Resources.Load(pathButtonForward) as Texture2D;
        textureButtonForwardMono = Resources.Load(pathButtonForwardMono) as Texture2D;
    }
}
