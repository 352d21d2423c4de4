/*
 * Plays the start, end, ice-time and beep clips through this object's AudioSource with PlayOneShot
 * at full volume, so clips can overlap and the source's own clip stays unchanged.
 */
using UnityEngine;

public class GameSounds : MonoBehaviour {

    public AudioClip StartSound;
    public AudioClip EndSound;
    public AudioClip IceTimeSound;
    public AudioClip EndBeepSound;

    public void PlayStartSoundF()
    {
        GetComponent<AudioSource>().PlayOneShot(StartSound, 1f);
    }

    public void PlayEndSoundF()
    {
        GetComponent<AudioSource>().PlayOneShot(EndSound, 1f);
    }

    public void PlayIceTimeSoundF()
    {
        GetComponent<AudioSource>().PlayOneShot(IceTimeSound, 1f);
    }

    public void BeepSound()
    {
        GetComponent<AudioSource>().PlayOneShot(EndBeepSound, 1f);
    }
}
