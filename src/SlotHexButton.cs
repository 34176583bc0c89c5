/*
 * One save slot in the slots menu; Start marks the slot empty or saved from the stored name and
 * hides the popup and glow. A hit on an empty slot opens the name popup bound to this button, and
 * SaveButton later completes it through SetAsNonEmpty. A saved slot is selected on the first hit
 * and loads the main menu on the second. Selection also sets GUIScriptSlots.instance.check, which
 * shows or hides MADhackTruchOff's texture.
 */
using UnityEngine;

public class SlotHexButton : MonoBehaviour
{
    public GameObject namePopup;
    public GameObject glow;
    public string slotName;
    public NameTextSlotMenu nameText;
    public Texture emptyTextue;
    public Texture nonEmptyTexture;
    public AudioClip click;

    private AudioSource _audioSource;
    private Saver _saver;
    private Character _character;
    private bool _selected = false;
    private PopUpNameCommponent _namePopUpComponent;
    private MeshRenderer _renderer;
    private bool _empty = true;
    private string sceneToLoad = "MainMenu";

    void Start()
    {
        _saver = Saver.instance;
        _audioSource = GameObject.Find("GUIAudioSource").GetComponent<AudioSource>();
        _namePopUpComponent = namePopup.GetComponent<PopUpNameCommponent>();
        _renderer = GetComponent<MeshRenderer>();
        // A slot counts as saved when the Saver holds a non-empty name for it.
        if (_saver.GetName(slotName) != string.Empty)
        {
            _empty = false;
            _renderer.material.mainTexture = nonEmptyTexture;
        }
        else
        {
            _renderer.material.mainTexture = emptyTextue;
        }
        if (namePopup.active)
        {
            namePopup.SetActiveRecursively(false);
        }
        _character = FindObjectOfType(typeof (Character)) as Character;

        if (glow)
        {
            glow.SetActiveRecursively(false);
        }
    }

    private void PlayClick()
    {
        Play(click);
    }

    /// <summary>
    /// A clip is skipped while another is still playing, so rapid taps stay silent.
    /// </summary>
    private void Play(AudioClip audioClip)
    {
        if (audioClip && !_audioSource.isPlaying)
        {
            _audioSource.clip = audioClip;
            _audioSource.Play();
        }
    }

    public void OnHit()
    {
        // Hits are ignored while the name popup is open.
        if (!namePopup.active)
        {
            PlayClick();
            glow.SetActiveRecursively(true);
            if (_empty)
            {
                _saver.SetSlotName(slotName);
                if (nameText)
                {
                    nameText.UnSetText();
                }
                namePopup.SetActiveRecursively(true);
                _namePopUpComponent.SetSlotButton(this);
                _character.slotsMenuExchange = true;
            }
            else
            {
                if (_selected)
                {
                    // The character is reset only when the slots-menu phase is above 1, as in
                    // SaveButton.
                    if (_character.GetSlotsMenuPhase() <= 1)
                    {
                    }
                    else
                    {
                        _character.Reset();
                    }
                    LevelToLoadContainer.instance.level = sceneToLoad;
                    StartCoroutine(MADwhiteFade.Instance.loadWithFadeIn());
                }
                else
                {
                    // The first hit on a saved slot only selects it and shows its name; the second
                    // hit loads the main menu.
                    GUIScriptSlots.instance.check = 1;
                    _selected = true;
                    _saver.SetSlotName(slotName);
                    if (nameText)
                    {
                        nameText.SetText(_saver.GetName());
                    }
                    _character.slotsMenuExchange = true;
                }
            }
        }
    }

    /// <summary>
    /// Called by SaveButton once a name is stored; it makes this slot current and loads the main
    /// menu straight away.
    /// </summary>
    public void SetAsNonEmpty()
    {
        _empty = false;
        _saver.SetSlotName(slotName);
        LevelToLoadContainer.instance.level = sceneToLoad;
        StartCoroutine(MADwhiteFade.Instance.loadWithFadeIn());
    }

    public void UnSelect()
    {
        _selected = false;
        // Clearing check hides MADhackTruchOff's texture again.
        GUIScriptSlots.instance.check = 0;
        glow.SetActiveRecursively(false);
    }

    public void SetAsEmpty()
    {
        _empty = true;
        _renderer.material.mainTexture = emptyTextue;
        if (nameText)
        {
            nameText.UnSetText();
        }
        UnSelect();
    }
}
