/*
 * Exposes a public method whose empty body has no effect when called.
 */
using UnityEngine;

public class voidscript : MonoBehaviour
{
    public void Nothing()
    {

    }
}
