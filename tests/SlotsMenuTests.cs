/*
 * Tests the slot-picking menu. A new slot asks for a name through a popup and saves it. A saved
 * slot is selected by one tap and opened by a second, which loads the main menu through the
 * loader. The slot, save and truchOff fields are filled by BuildSlotsMenu and then read by the
 * tests.
 */
using UnityEngine;
using Xunit;

public class SlotsMenuTests : GameTest
{
    SlotHexButton slot;
    SaveButton save;
    GUITexture truchOff;

    void BuildSlotsMenu()
    {
        Application.LoadLevel("SlotsMenu");
        // A Character is only made when none exists yet, so the third test's earlier one is kept.
        if (!Character.instance)
        {
            Make<Character>("Character");
        }
        Make<Saver>("Saver");
        Make<Head>("Head");
        Make<LevelToLoadContainer>("Container");
        Make<MADwhiteFade>("Fade");
        Make<AudioSource>("GUIAudioSource");
        Make<GUIScriptSlots>("GUI");
        MakeCamera();
        truchOff = Make<MADhackTruchOff>("TruchOff").gameObject.AddComponent<GUITexture>();
        TextField field = Make<TextField>("Popup");
        field.gameObject.AddComponent<PopUpNameCommponent>();
        save = Make<SaveButton>("Save", field.gameObject, button => button.textField = field);
        save.guiTexture.pixelInset = new Rect(0, 0, 100, 50);
        NameTextSlotMenu nameText = Make<NameTextSlotMenu>("Name");
        // Counting down means the slot field ends up holding Slot1, the slot the tests tap.
        for (int i = 2; i > 0; i--)
        {
            slot = Make<SlotHexButton>("Slot" + i);
            slot.gameObject.AddComponent<MeshRenderer>();
            slot.gameObject.AddComponent<BoxCollider>();
            slot.transform.position = new Vector3(i * 2, 0, 0);
            slot.slotName = "Slot" + i;
            slot.namePopup = field.gameObject;
            slot.nameText = nameText;
            slot.glow = new GameObject("Glow");
        }
        Host.Frame(Frame);
    }

    [Fact]
    public void A_new_slot_takes_the_typed_name_and_opens_the_main_menu()
    {
        BuildSlotsMenu();
        Assert.False(slot.namePopup.active);
        Tap(OnScreen(slot));
        Assert.True(slot.namePopup.active);
        // A tap on Slot2 while the popup is open is expected to leave Slot1 glowing.
        Tap(OnScreen(GameObject.Find("Slot2").transform));
        Assert.True(slot.glow.active);
        // Five backspaces, as many as the letters of the EMPTY default, then the name and a line
        // ending.
        Input.inputString = "\b\b\b\b\bAnn\r\n";
        Host.Frame(Frame);
        Tap(Centre(save.guiTexture));
        Assert.False(slot.namePopup.active);
        Assert.Equal("Ann", Saver.instance.GetName("Slot1"));
        // Saving a name for a new slot is expected to mark the start as a new game.
        Assert.True(Head.instance.newGame);
        Run(1);
        Assert.Equal("LOADER", Application.loadedLevelName);
        Assert.Equal("MainMenu", LevelToLoadContainer.instance.level);
    }

    [Fact]
    public void A_saved_slot_is_selected_by_the_first_touch_and_opened_by_the_second()
    {
        PlayerPrefs.SetString("Slot1_Name", "Ann");
        BuildSlotsMenu();
        Tap(OnScreen(slot));
        Assert.Equal("Ann", slot.nameText.GetComponent<TextMesh>().text);
        // Selecting a saved slot is expected to enable the truchOff texture, and no popup appears.
        Assert.True(truchOff.enabled);
        Assert.False(slot.namePopup.active);
        Tap(OnScreen(slot));
        Run(1);
        Assert.Equal("LOADER", Application.loadedLevelName);
        Assert.Equal("MainMenu", LevelToLoadContainer.instance.level);
        Assert.True(Character.instance.slotsMenuExchange);
    }

    [Fact]
    public void Coming_back_to_the_slots_menu_resets_the_character()
    {
        PlayerPrefs.SetString("Slot1_Name", "Ann");
        Make<Character>("Character");
        // The test visits SlotsMenu, then MainMenu, before the rebuild, so Character is expected
        // to report phase 2 on its return.
        Application.LoadLevel("SlotsMenu");
        Host.Frame(Frame);
        Application.LoadLevel("MainMenu");
        Host.Frame(Frame);
        BuildSlotsMenu();
        Assert.Equal(2, Character.instance.GetSlotsMenuPhase());
        Tap(OnScreen(slot));
        Tap(OnScreen(slot));
        // Opening a saved slot from this return visit is expected to set the phase to 1 and clear
        // the exchange flag.
        Assert.Equal(1, Character.instance.GetSlotsMenuPhase());
        Assert.False(Character.instance.slotsMenuExchange);
    }
}
