/*
 * Exposes a public Glitch method whose body is empty, so calling it has no effect.
 */
using UnityEngine;

public class BrowserGlitch : MonoBehaviour
{
    public void Glitch()
    {

    }
}
