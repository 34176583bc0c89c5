/*
 * Two language buttons placed side by side at mid-screen. A touch that begins on either one stores
 * its language, reloads the dictionary and hides the shared parent picker.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
[ExecuteInEditMode]
public class EnLangButton : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        var rect = guiTexture.pixelInset;
        // Centres the button and shifts it one width left. For example, on an 800 pixel screen
        // with a 100 pixel wide texture, x = 400 - 50 - 100 = 250, while the Polish button lands
        // at 450.
        rect.x = Screen.width / 2 - rect.width / 2 - rect.width;
        rect.y = Screen.height / 2;

        guiTexture.pixelInset = rect;
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0, touchCount = Input.touchCount; i < touchCount; i++)
        {
            if (Input.touches[i].phase != TouchPhase.Began)
                continue;

            if (guiTexture.HitTest(Input.touches[i].position))
            {
                // Storing the choice needs a Saver instance, but the dictionary is refreshed and
                // the picker hidden even without one.
                if (Saver.instance)
                {
                    Saver.SetLang("EN");
                }
                Dict.RefreshDict();
                transform.parent.gameObject.SetActiveRecursively(false);
            }
        }
    }
}

[RequireComponent(typeof(GUITexture))]
[ExecuteInEditMode]
public class PlLangButton : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        var rect = guiTexture.pixelInset;
        // Mirror of the English button: one width right of centre.
        rect.x = Screen.width / 2 - rect.width / 2 + rect.width;
        rect.y = Screen.height / 2;

        guiTexture.pixelInset = rect;
    }

    // Update is called once per frame
    void Update()
    {
        for (int i = 0, touchCount = Input.touchCount; i < touchCount; i++)
        {
            if (Input.touches[i].phase != TouchPhase.Began)
                continue;

            if (guiTexture.HitTest(Input.touches[i].position))
            {
                if (Saver.instance)
                {
                    Saver.SetLang("PL");
                }
                Dict.RefreshDict();
                transform.parent.gameObject.SetActiveRecursively(false);
            }
        }
    }
}
