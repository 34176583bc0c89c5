// Stand-in for the engine's audio: nothing is heard; a source counts as playing while its clip's
// length runs, or the longest clip that PlayOneShot started.
namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>In seconds.</summary>
        public float length = 1;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        float endsAt;

        public bool isPlaying
        {
            get { return Time.realtimeSinceStartup < endsAt; }
        }

        public void Play()
        {
            endsAt = Time.realtimeSinceStartup + (clip ? clip.length : 0);
        }

        /// <summary>Plays the clip beside whatever plays already; clip is left as it is.</summary>
        public void PlayOneShot(AudioClip oneShot)
        {
            endsAt = System.Math.Max(endsAt, Time.realtimeSinceStartup + (oneShot ? oneShot.length : 0));
        }
    }
}
