/*
 * Names sounds by AudioEnum members, whose text is used as the clip name under Audio/Sound, and
 * plays them as one-shots on a shared AudioPlayer. That player is created on first use and adds
 * its two audio sources lazily: one loops music, the other plays sounds.
 */
using CommonCommand;
using UnityEngine;

namespace HotelHero
{
    public enum AudioEnum
    {
        Pub_10115, Pub_10116, Pub_10117, Pub_10118, Audio_Label_Switching, Audio_First_Window, Audio_Tips_Window,
        Audio_Warn_Tips, Aduio_Open_YuanGu, Audio_Close_Button_Click,
    }

    /// <summary>Plays the interface's sounds (Resources/Audio/Sound).</summary>
    public static class AudioManager
    {
        public static void Play(AudioEnum sound) => AudioPlayer.instance.PlaySound(sound.ToString());
    }

    /// <summary>The game's music (Resources/Audio/Music) and sounds.</summary>
    public class AudioPlayer : MonoBehaviour
    {
        AudioSource music, sound;

        public static AudioPlayer instance => SingletonMono<AudioPlayer>.Instance;

        /// <summary>
        /// Separate sources let a one-shot sound play without stopping or replacing the looping
        /// music clip.
        /// </summary>
        AudioSource Music => music ?? (music = gameObject.AddComponent<AudioSource>());
        AudioSource Sound => sound ?? (sound = gameObject.AddComponent<AudioSource>());

        public void PlayBackgroundMusic(string name)
        {
            Music.clip = Resources.Load<AudioClip>("Audio/Music/" + name);
            Music.loop = true;
            Music.Play();
        }

        public void StopBackGround() => Music.Stop();

        public void PlaySound(string name) => Sound.PlayOneShot(Resources.Load<AudioClip>("Audio/Sound/" + name));
    }
}
