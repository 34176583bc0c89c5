/*
 * The tutorial level's panels. The first panel fades in as the level starts; JumpToPathSelection
 * fades out the tutorial panel on show and fades in the path-selection panel.
 */
using UnityEngine;

public class TutorialNew : MonoBehaviour
{
    public static TutorialNew instance;
    public TutorialFade[] tutorialPanels;
    public TutorialFade pathSelectionPanel;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        tutorialPanels[0].FadeIn();
    }

    public void JumpToPathSelection()
    {
        foreach (TutorialFade panel in tutorialPanels)
        {
            // FadeOut passes over the panels that are not on show.
            panel.FadeOut();
        }
        pathSelectionPanel.FadeIn();
    }
}
