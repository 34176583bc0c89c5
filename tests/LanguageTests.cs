/*
 * Tests the language choosers through Saver, Dict and the Lang key in PlayerPrefs. The expected
 * values store 1 for Polish and -1 for English, and after each switch a dictionary entry is
 * checked in the new language.
 */
using UnityEngine;
using Xunit;

public class LanguageTests : GameTest
{
    /// <summary>
    /// The En and Pl buttons are 100×50 at the origin; one frame lets them lay out and lets the
    /// picker decide whether to show.
    /// </summary>
    static GameObject BuildPicker()
    {
        Make<Saver>("Saver");
        GameObject picker = Make<CheckIfLangIsSet>("Picker").gameObject;
        Make<EnLangButton>("En", picker).guiTexture.pixelInset = new Rect(0, 0, 100, 50);
        Make<PlLangButton>("Pl", picker).guiTexture.pixelInset = new Rect(0, 0, 100, 50);
        Host.Frame(Frame);
        return picker;
    }

    [Fact]
    public void PlLangButton_stores_Polish_refreshes_Dict_and_hides_the_picker()
    {
        GameObject picker = BuildPicker();
        GUITexture[] buttons = picker.GetComponentsInChildren<GUITexture>();
        // On the 800-pixel-wide screen the buttons sit symmetric about x 400: 250–350 and 450–550.
        Assert.Equal(250, buttons[0].pixelInset.x);
        Assert.Equal(450, buttons[1].pixelInset.x);
        // A Began touch plus one frame must be enough; no Ended phase is sent.
        Host.Touch(Centre(buttons[1]), TouchPhase.Began);
        Host.Frame(Frame);
        Assert.Equal("PL", Saver.GetLang());
        Assert.Equal("Przewodnik życia", Dict.GetFromDictionary("1- Life Guide"));
        Assert.False(picker.active);
        Assert.False(buttons[0].gameObject.active);
    }

    [Fact]
    public void EnLangButton_stores_English_and_a_later_picker_hides_itself()
    {
        // A saved Lang of 1 means a language is already chosen, so the first picker hides itself.
        PlayerPrefs.SetInt("Lang", 1);
        Dict.RefreshDict();
        GameObject picker = BuildPicker();
        Assert.False(picker.active);
        PlayerPrefs.DeleteKey("Lang");
        picker = BuildPicker();
        Assert.True(picker.active);
        Host.Touch(Centre(picker.GetComponentsInChildren<GUITexture>()[0]), TouchPhase.Began);
        Host.Frame(Frame);
        Assert.Equal(-1, PlayerPrefs.GetInt("Lang"));
        Assert.Equal("Life Guide", Dict.GetFromDictionary("1- Life Guide"));
        Assert.False(picker.active);
    }

    [Fact]
    public void forceLanguage_saves_English_unless_a_known_language_is_saved()
    {
        Make<forceLanguage>("Force");
        Host.Frame(Frame);
        Assert.True(Saver.IsLangSet());
        Assert.Equal("EN", Saver.GetLang());
        PlayerPrefs.SetInt("Lang", 1);
        Make<forceLanguage>("Force");
        Host.Frame(Frame);
        Assert.Equal("Brzeg", Dict.GetFromDictionary("4- Shore"));
        // 7 is not a language value, so the script replaces it with -1.
        PlayerPrefs.SetInt("Lang", 7);
        Make<forceLanguage>("Force");
        Host.Frame(Frame);
        Assert.Equal(-1, PlayerPrefs.GetInt("Lang"));
    }

    [Fact]
    public void SlotMenuLangButton_toggles_between_Polish_and_English()
    {
        Make<SlotMenuLangButton>("Lang").guiTexture.pixelInset = new Rect(0, 0, 50, 50);
        Host.Frame(Frame);
        // Tap sends Began and Ended on two frames; (10, 10) lies inside the 50×50 button.
        Tap(new Vector2(10, 10));
        Assert.Equal(1, PlayerPrefs.GetInt("Lang"));
        Assert.Equal("Brzeg", Dict.GetFromDictionary("4- Shore"));
        Tap(new Vector2(10, 10));
        Assert.Equal(-1, PlayerPrefs.GetInt("Lang"));
        Assert.Equal("Shore", Dict.GetFromDictionary("4- Shore"));
    }
}
