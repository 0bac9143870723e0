/*
 * Quits the application when GameOver is called; in the editor Application.Quit does nothing.
 */
using UnityEngine;

public class GameEnd : MonoBehaviour
{
    public void GameOver()
    {
        Application.Quit();
    }
}
