/*
 * Plays PlaySoundClip once on this object's AudioSource, on top of any sound already playing.
 */
using UnityEngine;

public class PlaySingleSound : MonoBehaviour {
	
	public AudioClip PlaySoundClip;

	public void PlaySound () {
		GetComponent<AudioSource>().PlayOneShot(PlaySoundClip);
	}
}
