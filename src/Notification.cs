/*
 * A level's notification text.
 */
using UnityEngine;

[RequireComponent(typeof(GUIText))]
public class Notification : MonoBehaviour
{
    public static Notification instance;

    private void Awake()
    {
        instance = this;
    }

    public void ClearNotification()
    {
        // Clears by emptying the text; the GUIText itself stays enabled.
        guiText.text = string.Empty;
    }
}
