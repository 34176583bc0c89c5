/*
 * The level select's sounds, each played on this object's AudioSource.
 */
using UnityEngine;

/// <summary>
/// RequireComponent puts an AudioSource beside this script when it is added, and PlayClip relies on
/// finding it.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class MenuSoundPlayer : MonoBehaviour
{
    public AudioClip selectClip;
    public AudioClip unavailableClip;
    public AudioClip fadeOutClip;

    public void Play()
    {
        PlayClip(selectClip);
    }

    public void UnavailablePlay()
    {
        PlayClip(unavailableClip);
    }

    public void PlayFadeOut()
    {
        PlayClip(fadeOutClip);
    }

    private void PlayClip(AudioClip clip)
    {
        // PlayOneShot lets clips overlap and leaves the source's own clip as it is.
        GetComponent<AudioSource>().PlayOneShot(clip);
    }
}
