/*
 * A ScrollBar that edits the FX or music volume stored by Saver. pos is one minus the volume, so a
 * saved volume of 0.8 places pos at 0.2.
 */
using UnityEngine;
public class VolumeAdjusterSlider : ScrollBar {
    private AudioSource _audio;
    public MusicType musicType = MusicType.FX;

    protected override void Start()
    {
        if (this.musicType == MusicType.FX)
        {
            // Set before base.Start so the thumb is placed from the saved volume.
            this.pos = 1f - Saver.instance.GetFX();
        }
        if (this.musicType == MusicType.Music)
        {
            this.pos = 1f - Saver.instance.GetVolume();
        }
        this._audio = GameObject.Find("GUIAudioSource").GetComponent<AudioSource>();
        base.Start();
    }

    public void SaveValue()
    {
        if (this.musicType == MusicType.FX)
        {
            Saver.instance.SetFX(1f - this.pos);
        }
        if (this.musicType == MusicType.Music)
        {
            Saver.instance.SetVolume(1f - this.pos);
        }
    }

    public override void onTouchUp()
    {
        base.onTouchUp();
        // Only FX sliders play the GUI audio source on release.
        if ((this.musicType == MusicType.FX) && (this._audio != null))
        {
            this._audio.Play();
        }
        // The value is saved when the touch is released, not while dragging.
        this.SaveValue();
    }

    public float Volume
    {
        get
        {
            // Capped at 0.9, so a full volume of 1 reads as 0.9.
            return Mathf.Min(0.9f, 1f - this.pos);
        }
    }
}
