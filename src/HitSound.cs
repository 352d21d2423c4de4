/*
 * Plays the Impact clip at full volume on this object's AudioSource. When ParticleBool is set, it
 * also shows and starts ParticleGO's particle system. Nothing happens while the object is
 * inactive, so callers trigger it before they deactivate the object.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class HitSound : MonoBehaviour {
    public AudioClip Impact;

    public bool ParticleBool;
    public GameObject ParticleGO;

    public void PlayHitSound() {
        if (gameObject.activeSelf) {
            float volume = 1.0f;

            GetComponent<AudioSource>().PlayOneShot(Impact, volume);

            if (ParticleBool) {
                ParticleGO.SetActive(true);
                ParticleGO.GetComponent<ParticleSystem>().Play();
            }
        }
    }
}
