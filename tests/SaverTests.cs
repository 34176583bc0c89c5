/*
 * Tests where Saver keeps its values. Slot values go under keys with the slot-name prefix, and
 * options such as volume go under bare keys. The tests also check defaults on a fresh start,
 * clearing and deleting slots, the achievement round trip, and that only one Saver survives a
 * level load.
 */
using UnityEngine;
using Xunit;

public class SaverTests : GameTest
{
    [Fact]
    public void Slot_values_go_under_the_slot_and_options_under_bare_keys()
    {
        Saver saver = Make<Saver>("Saver");
        // The padding is expected to be trimmed, since the keys read below have no spaces.
        saver.SetSlotName(" Ann ");
        saver.SetLevel(4);
        saver.SetGene("rgb");
        saver.SetVolume(0.25f);
        Assert.Equal(4, PlayerPrefs.GetInt("Ann_Level"));
        Assert.Equal("rgb", PlayerPrefs.GetString("Ann_Gene"));
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("Volume"));
        saver.SetSlotName("Bob");
        // The new slot has no level saved, so the default -1 is expected, while the bare-key
        // volume carries over.
        Assert.Equal(-1, saver.GetLevel());
        Assert.Equal(0.25f, saver.GetVolume());
    }

    [Fact]
    public void A_level_that_holds_a_Saver_again_keeps_the_first_one()
    {
        Saver saver = Make<Saver>("Saver");
        Host.Frame(Frame);
        // Loading a level and making a second Saver tests that the first instance is kept and the
        // second is removed.
        Application.LoadLevel("Preloader");
        Make<Saver>("Saver");
        Host.Frame(Frame);
        Assert.Same(saver, Saver.instance);
        Assert.Single(Saver.FindObjectsOfType(typeof(Saver)));
    }

    [Fact]
    public void A_new_start_reads_the_defaults()
    {
        Saver saver = Make<Saver>("Saver");
        Assert.Equal(-1, saver.GetLevel());
        Assert.Equal(1f, saver.GetVolume());
        Assert.Equal(1f, saver.GetFX());
        Assert.True(saver.GetHelpPopup());
        Assert.Equal("EN", Saver.GetLang());
        // No language has been stored yet, so GetLang is expected to return the EN default.
        Assert.False(Saver.IsLangSet());
        saver.SetHelpPopup(false);
        Assert.False(saver.GetHelpPopup());
    }

    [Fact]
    public void ClearSlot_wipes_the_progress_and_DeleteSlot_the_name_too()
    {
        Saver saver = Make<Saver>("Saver");
        saver.SetSlotName("Ann");
        saver.SetName("Ann", "Ann");
        saver.SetLevel(3);
        saver.SetVolume(0.5f);
        saver.ClearSlot();
        Assert.Equal(-1, saver.GetLevel());
        // ClearSlot is expected to keep both the slot's name and the volume option.
        Assert.Equal("Ann", saver.GetName("Ann"));
        Assert.Equal(0.5f, saver.GetVolume());
        saver.DeleteSlot();
        // DeleteSlot is expected to also remove the name, so GetName returns an empty string.
        Assert.Equal("", saver.GetName("Ann"));
    }

    [Fact]
    public void Achievements_are_saved_in_the_slot_through_AchivmentForGC()
    {
        Saver saver = Make<Saver>("Saver");
        AchivmentForGC achievements = Make<AchivmentForGC>("Achievements");
        saver.SetSlotName("Ann");
        achievements.GetFromSave("firstLevel;allRed");
        saver.SetAchivments();
        // The achievement list is emptied before reading it back, so the final text can only come
        // from the save.
        achievements.GetFromSave("");
        saver.GetAchivments();
        Assert.Equal("firstLevel;allRed", achievements.PrepareToSave());
        Assert.Equal("firstLevel;allRed", PlayerPrefs.GetString("Ann_Achivments"));
    }

    [Fact]
    public void TextField_keeps_its_default_while_nobody_is_signed_in()
    {
        Make<GetNameFromGC>("GameCenter");
        TextField field = Make<TextField>("Field");
        Host.Frame(Frame);
        // With no sign-in, the field is expected to keep its EMPTY default.
        Assert.Equal("EMPTY", field.textValue);
    }
}
