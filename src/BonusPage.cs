/*
 * Once the game is cleared, Start shows bonusPage and saves the title and gashiko textures as PNG
 * files.
 */
using UnityEngine;
using System.IO;
public class BonusPage : MonoBehaviour
{
    public GameObject bonusPage;
    public Texture2D title;
    public Texture2D gashiko;
    // Start is called before the first frame update
    void Start()
    {
        if(GameIsClear.isClear == true)
        {
            bonusPage.SetActive(true);
            byte[] bytes = title.EncodeToPNG();
            // A relative path resolves against the working directory, and an existing file with
            // this name is overwritten.
            File.WriteAllBytes("bonus_logo.png", bytes);
            bytes = null;

            bytes = gashiko.EncodeToPNG();
            File.WriteAllBytes("bonus_gashiko.png", bytes);
        }
    }
}
