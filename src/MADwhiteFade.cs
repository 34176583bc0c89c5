/*
 * White full-screen GUITexture that covers a level as it opens and fades out on Start. fadeIN fades
 * to white, fadeOUT back to clear, and loadWithFadeIn fades in and then loads LOADER, which loads
 * the level that LevelToLoadContainer names.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class MADwhiteFade : MonoBehaviour
{
    public static MADwhiteFade Instance;

    /// <summary>Alpha per second.</summary>
    public float fadeSpeed = 2f;
    private float targetAlpha = 1f;

    private void Awake()
    {
        Instance = this;
        guiTexture.pixelInset = new Rect(0, 0, Screen.width, Screen.height);
        guiTexture.color = Color.white;
    }

    private void Start()
    {
        fadeOUT();
    }

    private void Update()
    {
        Color color = guiTexture.color;
        color.a = Mathf.MoveTowards(color.a, targetAlpha, fadeSpeed * Time.deltaTime);
        guiTexture.color = color;
    }

    public void fadeIN()
    {
        targetAlpha = 1f;
    }

    public void fadeOUT()
    {
        targetAlpha = 0f;
    }

    public IEnumerator loadWithFadeIn()
    {
        fadeIN();
        while (guiTexture.color.a < 1f)
        {
            yield return null;
        }
        Application.LoadLevel("LOADER");
    }
}
