/*
 * Awake adds two AudioSources to this object; MuteMusic reads and writes the first one's mute flag
 * and PlaySound plays on the second, so neither works before Awake runs.
 */
using UnityEngine;

namespace EscapeEngine
{
    /// <summary>
    /// Music and sound effects, each on an AudioSource of this object.
    /// </summary>
    public class AudioManager : MonoBehaviour
    {
        private AudioSource musicSource;
        private AudioSource effectsSource;

        void Awake()
        {
            musicSource = gameObject.AddComponent<AudioSource>();
            effectsSource = gameObject.AddComponent<AudioSource>();
        }

        public bool MuteMusic
        {
            get { return musicSource.mute; }
            set { musicSource.mute = value; }
        }

        public void PlaySound(string soundName)
        {
            // Loads the clip by its resource path on every call.
            effectsSource.PlayOneShot(Resources.Load<AudioClip>(soundName));
        }
    }
}
