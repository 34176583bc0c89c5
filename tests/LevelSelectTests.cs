/*
 * Tests the level-select screen, where each hexagon button's tint, selection, caption and level
 * loading are expected to follow the saved level. BuildLevelSelect creates the singletons, camera,
 * menu root and four wired hexagons, then runs one frame. Each test calls it first and reads the
 * shared hexes and sounds fields it fills.
 */
using UnityEngine;
using Xunit;

public class LevelSelectTests : GameTest
{
    static readonly string[] levels = { "1- Life Guide", "2- You are what You eat", "3- You are not alone!", "4- Shore" };
    HexagonButton[] hexes = new HexagonButton[4];
    MenuSoundPlayer sounds;

    /// <summary>
    /// savedLevel is the value the saved-level record starts at; -1 is the value SaverTests expects
    /// for a slot with no saved level.
    /// </summary>
    void BuildLevelSelect(int savedLevel)
    {
        Make<Saver>("Saver").SetLevel(savedLevel);
        Make<Head>("Head");
        Make<LevelToLoadContainer>("Container");
        Make<MADwhiteFade>("Fade");
        MakeCamera();
        new GameObject("menuAnim");
        new GameObject("Menu Plane");
        GameObject root = Make<ColorPickerForGlow>("Levels").gameObject;
        sounds = root.AddComponent<MenuSoundPlayer>();
        sounds.unavailableClip = new AudioClip();
        root.AddComponent<GUIScriptMenu>();
        for (int i = 0; i < hexes.Length; i++)
        {
            HexagonButton hex = hexes[i] = Make<HexagonButton>(levels[i], root);
            hex.gameObject.AddComponent<MeshRenderer>();
            hex.gameObject.AddComponent<BoxCollider>();
            // Spacing the buttons two units apart on x gives each collider its own screen spot, so
            // OnScreen taps land on exactly one hex.
            hex.transform.position = new Vector3(i * 2, 0, 0);
            hex.level = levels[i];
            hex.isTutorial = i == 0;
            // Each hex points to the index before it, so hex 0 gets -1.
            hex.previousLevel = i - 1;
            hex.thisLevel = i;
            hex.glow = new GameObject("Glow");
            hex.line1 = Make<TextMesh>("Caption");
            // Array fields are filled, some with empty arrays, so none of them is left unset when
            // the first frame runs.
            hex.renderers = new MeshRenderer[] { Make<MeshRenderer>("GlowRenderer") };
            hex.fontsRenderers = new MeshRenderer[0];
            hex.biggerHex = new GameObject("BiggerHex").transform;
            hex.shadowRenderer = Make<MeshRenderer>("Shadow");
        }
        foreach (HexagonButton hex in hexes)
        {
            // FindAll drops the hex itself, so each button ends up with the other three.
            hex.otherButtons = System.Array.FindAll(hexes, other => other != hex);
        }
        Host.Frame(Frame);
    }

    Color Tint(int hex)
    {
        // Reads the shader colour the button set on its own renderer, not the glow renderer's
        // colour.
        return hexes[hex].renderer.material.GetColor("_TintColor");
    }

    [Fact]
    public void Hexes_are_tinted_passed_open_or_locked()
    {
        // With saved level 1, hexes 0 and 1 are expected gray, hex 2 green and hex 3 red.
        BuildLevelSelect(1);
        Assert.Equal(Color.gray, Tint(0));
        Assert.Equal(Color.gray, Tint(1));
        Assert.Equal(Color.green, Tint(2));
        Assert.Equal(Color.red, Tint(3));
    }

    [Fact]
    public void A_locked_hex_plays_the_unavailable_sound_and_stays_unselected()
    {
        BuildLevelSelect(-1);
        Assert.Equal(Color.blue, Tint(0));
        Tap(OnScreen(hexes[1]));
        Assert.False(hexes[1].IsSelected);
        Assert.True(sounds.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void A_touch_selects_an_open_hex_and_a_second_plays_its_level()
    {
        BuildLevelSelect(1);
        // A three-second select clip, so the sound is still playing when the test checks it 0.5 s
        // later.
        sounds.selectClip = new AudioClip { length = 3 };
        Tap(OnScreen(hexes[1]));
        Tap(OnScreen(hexes[2]));
        Assert.False(hexes[1].IsSelected);
        Assert.True(hexes[2].IsSelected);
        // The caption is expected to be the level name without its number prefix, in upper case.
        Assert.Equal("YOU ARE NOT ALONE!", hexes[2].line1.text);
        Run(0.5f);
        Assert.True(hexes[2].glow.active);
        Assert.True(sounds.GetComponent<AudioSource>().isPlaying);
        // Halfway through the first second the bigger hex is expected to be partway through
        // growing, with an x scale between 0.3 and 0.5.
        Assert.InRange(hexes[2].biggerHex.localScale.x, 0.3f, 0.5f);
        Run(1.5f);
        Assert.False(hexes[1].glow.active);
        Tap(OnScreen(hexes[2]));
        Run(1);
        Assert.Equal("LOADER", Application.loadedLevelName);
        Assert.Equal("3- You are not alone!", LevelToLoadContainer.instance.level);
    }
}
