/*
 * Tests in-level HUD buttons and panels: pause, quit, reset, link, tutorial fade and the species
 * and gene displays. Buttons come from MakeButton, which gives them a 50-pixel square at the
 * screen origin. A tap at (10,10) hits them, and a point such as (10,90) misses. Each test builds
 * only the singletons its button uses.
 */
using UnityEngine;
using Xunit;

public class LevelTests : GameTest
{
    static T MakeButton<T>() where T : HUDObject
    {
        T button = Make<T>("Button");
        button.guiTexture.pixelInset = new Rect(0, 0, 50, 50);
        // One frame is run before returning, so the button has started before any test taps it.
        Host.Frame(Frame);
        return button;
    }

    [Fact]
    public void Pause_stops_time_and_clears_the_notification_and_Escape_resumes()
    {
        Make<GUIScript>("GUI");
        Notification notification = Make<Notification>("Notification");
        notification.guiText.text = "Eat the red ones";
        MakeButton<PauseButton>();
        Tap(new Vector2(10, 10));
        Assert.True(GUIScript.instance.isPaused);
        Assert.Equal(0, Time.timeScale);
        // The test expects pausing to clear the notification text.
        Assert.Equal("", notification.guiText.text);
        // Releasing Escape is expected to undo the pause, putting timeScale back to 1.
        Input.keyUp = KeyCode.Escape;
        Host.Frame(Frame);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void A_touch_that_ends_off_the_button_does_not_click_it()
    {
        Make<GUIScript>("GUI");
        MakeButton<PauseButton>();
        // The touch starts inside the 50×50 button but ends 40 pixels above it, so a button that
        // only clicks on release inside must stay unpaused.
        Host.Touch(new Vector2(10, 10), TouchPhase.Began);
        Host.Frame(Frame);
        Host.Touch(new Vector2(10, 90), TouchPhase.Ended);
        Host.Frame(Frame);
        Assert.False(GUIScript.instance.isPaused);
    }

    [Fact]
    public void A_link_button_hands_its_address_to_the_url_handler()
    {
        string stubs = System.IO.Path.GetFullPath("../../../../stubs");
        // Puts the stubs directory first on a colon-separated PATH, so any program found there is
        // picked ahead of same-named ones later on PATH.
        System.Environment.SetEnvironmentVariable("PATH", stubs + ":" + System.Environment.GetEnvironmentVariable("PATH"));
        // Removed first so that only a file written during this test can pass the check.
        System.IO.File.Delete("opened-urls.txt");
        MakeButton<OpenUrlButton>().url = "example.org/genes";
        Tap(new Vector2(10, 10));
        // Polls up to 50 times at 100 ms, about five seconds, because the file appears from
        // another process rather than within the frame.
        for (int tries = 0; tries < 50 && !System.IO.File.Exists("opened-urls.txt"); tries++)
        {
            System.Threading.Thread.Sleep(100);
        }
        Assert.Equal("http://example.org/genes\n", System.IO.File.ReadAllText("opened-urls.txt"));
    }

    [Fact]
    public void The_pause_button_hides_itself_in_the_tutorial()
    {
        // A tutorial with one panel is enough for the pause button to hide itself when it starts.
        Make<TutorialNew>("Tutorial").tutorialPanels = new[] { MakePanel("Lesson") };
        Assert.False(MakeButton<PauseButton>().gameObject.active);
    }

    [Fact]
    public void Quit_saves_deactivates_the_activators_and_goes_to_the_main_menu()
    {
        Make<Saver>("Saver");
        Make<Head>("Head");
        Make<LevelToLoadContainer>("Container");
        Make<MADwhiteFade>("Fade");
        Activator activator = Make<Activator>("Species");
        // Deleting the prefs file first means its existence after the tap shows that Quit saved.
        System.IO.File.Delete(PlayerPrefs.path);
        // Time is frozen as if paused, and the loader is still expected one second later.
        Time.timeScale = 0;
        MakeButton<QuitButton>();
        Tap(new Vector2(10, 10));
        Assert.False(activator.gameObject.active);
        Assert.True(System.IO.File.Exists(PlayerPrefs.path));
        Run(1);
        Assert.Equal("LOADER", Application.loadedLevelName);
        Assert.Equal("MainMenu", LevelToLoadContainer.instance.level);
    }

    [Fact]
    public void Reset_wipes_the_slot_and_loads_the_loader()
    {
        Saver saver = Make<Saver>("Saver");
        saver.SetSlotName("Ann");
        saver.SetLevel(5);
        Make<Head>("Head");
        Make<Character>("Character").slotsMenuExchange = true;
        Make<LevelToLoadContainer>("Container");
        MakeButton<ResetButton>();
        Tap(new Vector2(10, 10));
        // The slot's saved level of 5 is expected back at -1, the unsaved default.
        Assert.Equal(-1, saver.GetLevel());
        Assert.False(Character.instance.slotsMenuExchange);
        Assert.Equal("LOADER", Application.loadedLevelName);
        Assert.Equal("MainMenu", LevelToLoadContainer.instance.level);
    }

    static TutorialFade MakePanel(string name)
    {
        // The setup callback fills the panel's arrays through panel.gameObject; the test uses
        // these arrays to read alpha values.
        return Make<TutorialFade>(name, null, panel =>
        {
            panel.guiTextures = new GUITexture[] { panel.gameObject.AddComponent<GUITexture>() };
            panel.guiTexts = new GUIText[] { panel.gameObject.AddComponent<GUIText>() };
        });
    }

    [Fact]
    public void KnowButton_fades_the_tutorial_over_to_path_selection()
    {
        TutorialNew tutorial = Make<TutorialNew>("Tutorial");
        tutorial.tutorialPanels = new TutorialFade[] { MakePanel("Lesson") };
        tutorial.pathSelectionPanel = MakePanel("Paths");
        // The path panel starts hidden, so a later active state proves the knowledge button turned
        // it on.
        tutorial.pathSelectionPanel.gameObject.active = false;
        MakeButton<KnowButton>();
        // After 1.1 s the lesson panel is expected to have finished fading in, to texture alpha
        // 0.5.
        Run(1.1f);
        GUITexture lesson = tutorial.tutorialPanels[0].guiTextures[0];
        Assert.Equal(0.5f, lesson.color.a);
        Tap(new Vector2(10, 10));
        Run(0.5f);
        // Halfway through the fade-out the alpha is expected to be between 0.1 and 0.4, still on
        // its way down.
        Assert.InRange(lesson.color.a, 0.1f, 0.4f);
        Run(0.6f);
        Assert.False(lesson.gameObject.active);
        Assert.True(tutorial.pathSelectionPanel.gameObject.active);
        Assert.Equal(0.5f, tutorial.pathSelectionPanel.guiTextures[0].color.a);
        Assert.Equal(1f, tutorial.pathSelectionPanel.guiTexts[0].material.color.a);
        // FadeIn is called half a second into a FadeOut; the panel is expected to stay active
        // afterwards.
        tutorial.pathSelectionPanel.FadeOut();
        Run(0.5f);
        tutorial.pathSelectionPanel.FadeIn();
        Run(2);
        Assert.True(tutorial.pathSelectionPanel.gameObject.active);
    }

    [Fact]
    public void The_pause_screen_shows_the_species_counts()
    {
        LevelSpecieCounter counter = Make<LevelSpecieCounter>("Counter");
        // A negative red count is expected to show as 0, giving "0/5".
        counter.red = -2;
        counter.all_red = 5;
        counter.green = 3;
        counter.all_green = 4;
        ShowCountOnPause show = Make<ShowCountOnPause>("Counts");
        show.Red = Make<GUIText>("Red");
        show.Green = Make<GUIText>("Green");
        // Blue gets no counts set, so it is expected to show "0/0".
        show.Blue = Make<GUIText>("Blue");
        Host.Frame(Frame);
        Assert.Equal("0/5", show.Red.text);
        Assert.Equal("3/4", show.Green.text);
        Assert.Equal("0/0", show.Blue.text);
    }

    [Fact]
    public void The_gene_lab_colours_each_gene_and_each_big_ball_by_its_five_genes()
    {
        // Ten gene letters, one for each Gene renderer made below; the four Half renderers sit
        // under the big gene.
        Make<Saver>("Saver").SetGene("rrgggrrrgb");
        BigGene big = Make<BigGene>("BigGene");
        GeneLabColors lab = Make<GeneLabColors>("Lab");
        lab.bg = big;
        for (int i = 0; i < 10; i++)
        {
            Make<MeshRenderer>("Gene", lab.gameObject);
            if (i < 4)
            {
                Make<MeshRenderer>("Half", big.gameObject);
            }
        }
        Host.Frame(Frame);
        // Renderer 0 is expected red and renderer 4 green, matching the letters r and g at those
        // positions in the saved string.
        Assert.Equal(Color.red, lab.renderers[0].material.color);
        Assert.Equal(Color.green, lab.renderers[4].material.color);
        MeshRenderer[] halves = big.GetComponentsInChildren<MeshRenderer>();
        Assert.Equal(Color.green, halves[0].material.color);
        Assert.Equal(Color.green, halves[1].material.color);
        Assert.Equal(Color.red, halves[3].material.color);
    }
}
