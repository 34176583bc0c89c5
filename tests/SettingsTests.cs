/*
 * Tests the settings screen: tab buttons that act as a group, the control tab's picture following
 * the saved control, and the drag-driven volume slider and window scroll bar. MakeBar gives every
 * bar a 200-pixel track with a 20-pixel thumb. Drag sends a began, moved and ended touch, each
 * followed by its own frame.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : GameTest
{
    [Fact]
    public void A_tab_checks_itself_clears_the_others_and_shows_its_image()
    {
        GUITexture image = Make<GUITexture>("Image");
        TabButton[] tabs = new TabButton[3];
        for (int i = 0; i < tabs.Length; i++)
        {
            tabs[i] = Make<TabButton>("Tab" + i);
            tabs[i].guiTexture.pixelInset = new Rect(i * 100, 0, 100, 50);
            tabs[i].image = new Texture2D();
            tabs[i].texture = image;
            tabs[i].standard2 = new Texture2D();
        }
        for (int i = 0; i < tabs.Length; i++)
        {
            // Modular indexing gives each tab the other two: tab 0 gets 1 and 2, tab 1 gets 2 and
            // 0, and tab 2 gets 0 and 1.
            tabs[i].tb1 = tabs[(i + 1) % 3];
            tabs[i].tb2 = tabs[(i + 2) % 3];
        }
        tabs[0].state = true;
        Host.Frame(Frame);
        Tap(Centre(tabs[1].guiTexture));
        Assert.False(tabs[0].state || tabs[2].state);
        Assert.Same(tabs[1].image, image.texture);
        Assert.Same(tabs[1].standard2, tabs[1].guiTexture.texture);
        // Tapping the already checked tab is expected to leave it checked.
        Tap(Centre(tabs[1].guiTexture));
        Assert.True(tabs[1].state);
    }

    [Fact]
    public void The_control_tab_shows_the_image_of_the_saved_control()
    {
        Saver saver = Make<Saver>("Saver");
        TabButton tab = Make<TabButton>("Tab");
        tab.texture = Make<GUITexture>("Image");
        ChangeTabImageControll control = Make<ChangeTabImageControll>("Control", null, changer =>
        {
            changer.tabButton = tab;
            changer.acc = new Texture2D();
            changer.finger = new Texture2D();
        });
        // With no accelerometer setting saved, the finger picture is expected at start.
        Assert.Same(control.finger, tab.texture.texture);
        saver.SetAccelerometer(true);
        // Turning the object off and on makes it read the setting again, after it was changed.
        control.gameObject.active = false;
        control.gameObject.active = true;
        Assert.Same(control.acc, tab.image);
        Assert.Same(control.acc, tab.texture.texture);
    }

    static T MakeBar<T>() where T : ScrollBar
    {
        T bar = Make<T>("Bar");
        bar.guiTexture.pixelInset = new Rect(0, 0, 20, 200);
        bar.scrollBarThumb = Make<GUITexture>("Thumb");
        bar.scrollBarThumb.pixelInset = new Rect(0, 0, 20, 20);
        return bar;
    }

    static void Drag(float fromY, float toY)
    {
        Host.Touch(new Vector2(10, fromY), TouchPhase.Began);
        Host.Frame(Frame);
        Host.Touch(new Vector2(10, toY), TouchPhase.Moved);
        Host.Frame(Frame);
        Host.Touch(new Vector2(10, toY), TouchPhase.Ended);
        Host.Frame(Frame);
    }

    [Fact]
    public void The_volume_slider_saves_the_volume_it_is_dragged_to()
    {
        Saver saver = Make<Saver>("Saver");
        saver.SetVolume(0.5f);
        Make<AudioSource>("GUIAudioSource");
        AudioSource music = Make<MADmusicPlayer>("Music").GetComponent<AudioSource>();
        VolumeAdjusterSlider slider = MakeBar<VolumeAdjusterSlider>();
        slider.musicType = MusicType.Music;
        Host.Frame(Frame);
        // The expected 90 equals 0.5 × (200 − 20), the saved volume times the thumb's travel.
        Assert.Equal(90, slider.scrollBarThumb.pixelInset.y);
        Drag(100, 55);
        // Dragging to y 55 is expected to save a volume of 0.25.
        Assert.Equal(0.25f, saver.GetVolume());
        // One more frame is needed before the music source is expected to show the new volume.
        Host.Frame(Frame);
        Assert.Equal(0.25f, music.volume);
        // A drag beyond the bar's top is expected to save a volume of 1, the upper limit.
        Drag(100, 300);
        Assert.Equal(1f, saver.GetVolume());
        Assert.Equal(0.9f, slider.Volume);
    }

    [Fact]
    public void The_scroll_bar_moves_the_window_list()
    {
        ScrollWindow window = Make<ScrollWindow>("Window");
        GUITexture item = Make<GUITexture>("Item", window.gameObject);
        GUIText label = Make<GUIText>("Label", window.gameObject);
        ScrollBar bar = MakeBar<ScrollBar>();
        bar.scrollWindow = window;
        Host.Frame(Frame);
        Drag(100, 55);
        // The same drag on a plain scroll bar is expected to move both the texture and the text in
        // the window to y 75.
        Assert.Equal(75, item.pixelInset.y);
        Assert.Equal(75, label.pixelOffset.y);
    }
}
