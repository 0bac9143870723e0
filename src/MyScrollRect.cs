using UnityEngine.UI;

/// <summary>
/// The browser's scroll view; PageTransition moves it to the top or bottom of the page.
/// </summary>
public class MyScrollRect : ScrollRect
{
}
