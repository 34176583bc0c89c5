/*
 * Returns to the main menu: it shows the optional loader, saves progress, deactivates every
 * Activator object, resets the time scale to normal and starts the fading load.
 */
using UnityEngine;

[RequireComponent(typeof(GUITexture))]
public class QuitButton : ContinousButton
{
    public GameObject loader;
    public bool scale;
    public override void onClick()
    {
        if (loader)
        {
            loader.SetActiveRecursively(true);
        }
        Head.instance.SaveData();
        Activator[] activators = FindObjectsOfType(typeof(Activator)) as Activator[];
        foreach (Activator activator in activators)
        {
            activator.gameObject.active = false;
        }
        LevelToLoadContainer.instance.level = "MainMenu";
        Time.timeScale = 1;
        StartCoroutine(MADwhiteFade.Instance.loadWithFadeIn());
    }
}
