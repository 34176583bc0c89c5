/*
 * Tests the preloader skip button, the rule that hides it, and the loader screen. In the loader,
 * music is expected to change to a new clip while the dots fade in, and the named level is loaded.
 * The loader is then expected to be destroyed, while the music player and level container remain.
 * BuildPreloader and BuildLoader create only the objects each screen uses.
 */
using UnityEngine;
using Xunit;

public class LoadingTests : GameTest
{
    static GUITexture BuildPreloader()
    {
        Make<Saver>("Saver");
        Make<LevelToLoadContainer>("Container");
        Make<MADwhiteFade>("Fade");
        // The skip texture sits at x 700–800, far from the (10,10) point used as a miss in the
        // click test.
        GUITexture skip = Make<GUITexture>("Skip", null, texture => texture.pixelInset = new Rect(700, 0, 100, 50));
        skip.gameObject.AddComponent<preLoaderSkipper>();
        Host.Frame(Frame);
        return skip;
    }

    [Fact]
    public void Escape_skips_the_preloader_to_the_loader_aimed_at_the_slots_menu()
    {
        BuildPreloader();
        Input.keyUp = KeyCode.Escape;
        Run(1);
        Assert.Equal("LOADER", Application.loadedLevelName);
        // Skipping is expected to go through the loader with SlotsMenu as its target.
        Assert.Equal("SlotsMenu", LevelToLoadContainer.instance.level);
    }

    [Fact]
    public void A_click_skips_only_on_the_skipper()
    {
        GUITexture skip = BuildPreloader();
        Input.mouseButton = true;
        Input.mousePosition = new Vector3(10, 10, 0);
        Run(1);
        // An empty loaded-level name shows that a click away from the skipper loaded nothing.
        Assert.Equal("", Application.loadedLevelName);
        Input.mouseButton = true;
        Input.mousePosition = Centre(skip);
        Run(1);
        Assert.Equal("LOADER", Application.loadedLevelName);
    }

    [Fact]
    public void The_skipper_shows_only_while_the_language_picker_is_hidden()
    {
        preLoaderSkipperHider hider = Make<preLoaderSkipperHider>("Hider");
        hider.lang = new GameObject("Picker");
        hider.skip = new GameObject("Skip");
        hider.skipText = new GameObject("SkipText");
        // The picker starts active, so the first frame is expected to hide both skip objects.
        Host.Frame(Frame);
        Assert.False(hider.skip.active || hider.skipText.active);
        hider.lang.active = false;
        Host.Frame(Frame);
        Assert.True(hider.skip.active && hider.skipText.active);
    }

    static LoaderScreen BuildLoader(string level)
    {
        // The saved volume of 0.5 is the level the new music is expected to reach.
        Make<Saver>("Saver").SetVolume(0.5f);
        Make<LevelToLoadContainer>("Container").level = level;
        MADmusicPlayer music = Make<MADmusicPlayer>("Music");
        // Eleven clips are created, so index 3, the clip expected for MainMenu, exists and is not
        // null.
        music.clips = new AudioClip[11];
        for (int i = 0; i < music.clips.Length; i++)
        {
            music.clips[i] = new AudioClip();
        }
        Make<MADwhiteFade>("Fade");
        LoaderScreen loader = Make<LoaderScreen>("Loader");
        loader.dot1 = Make<GUITexture>("Dot1");
        loader.dot2 = Make<GUITexture>("Dot2");
        loader.dot3 = Make<GUITexture>("Dot3");
        loader.txt = Make<GUITexture>("Text");
        return loader;
    }

    [Fact]
    public void The_loader_fades_the_music_over_fades_in_its_dots_and_loads_the_level()
    {
        LoaderScreen loader = BuildLoader("MainMenu");
        AudioSource music = MADmusicPlayer.Instance.GetComponent<AudioSource>();
        Run(0.3f);
        // At 0.3 s the volume is expected to be partway through its fade, with no clip set yet.
        Assert.InRange(music.volume, 0.1f, 0.9f);
        Assert.Null(music.clip);
        Run(0.3f);
        Assert.Equal(3, MADmusicPlayer.Instance.currentClip);
        // At 0.6 s clip 3 is expected to be playing at the saved volume.
        Assert.Same(MADmusicPlayer.Instance.clips[3], music.clip);
        Assert.Equal(0.5f, music.volume);
        Run(8.6f);
        Assert.True(loader.dot1.color.a > 0 && loader.dot3.color.a > 0 && loader.txt.color.a > 0);
        // About 9.2 s in, the dots and text are visible but no level has loaded yet.
        Assert.Equal("", Application.loadedLevelName);
        Run(1);
        Assert.Equal("MainMenu", Application.loadedLevelName);
        // Unity's bool conversion is false for a destroyed object, so this checks that the loader
        // was destroyed when the level loaded.
        Assert.False(loader);
        Assert.True(MADmusicPlayer.Instance && LevelToLoadContainer.instance);
    }

    [Fact]
    public void The_loader_leaves_the_main_menu_music_playing()
    {
        BuildLoader("MainMenu");
        // With clip 3 already marked as current, the loader is expected not to set a clip at all.
        MADmusicPlayer.Instance.currentClip = 3;
        Run(1);
        Assert.Null(MADmusicPlayer.Instance.GetComponent<AudioSource>().clip);
    }
}
