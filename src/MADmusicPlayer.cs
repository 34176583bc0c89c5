/*
 * Kept across level loads: plays the background music. changeBGM fades the music out over fadeTime,
 * then plays clip number `clip` of clips. Outside that fade the music follows the volume that Saver
 * keeps.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class MADmusicPlayer : MonoBehaviour
{
    public static MADmusicPlayer Instance;
    public AudioClip[] clips;

    /// <summary>The index of the clip playing; -1 before the first.</summary>
    public int currentClip = -1;
    private bool fading;

    private void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    private void Update()
    {
        if (!fading)
        {
            GetComponent<AudioSource>().volume = Saver.instance.GetVolume();
        }
    }

    public void changeBGM(int clip, float fadeTime)
    {
        StartCoroutine(FadeTo(clip, fadeTime));
    }

    private IEnumerator FadeTo(int clip, float fadeTime)
    {
        AudioSource source = GetComponent<AudioSource>();
        float startVolume = source.volume;
        fading = true;
        for (float t = 0; t < fadeTime; t += Time.deltaTime)
        {
            source.volume = startVolume * (1f - t / fadeTime);
            yield return null;
        }
        source.clip = clips[clip];
        fading = false;
        source.volume = Saver.instance.GetVolume();
        source.Play();
        currentClip = clip;
    }
}
