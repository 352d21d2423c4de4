/*
 * Handles a hit on a bonus object. It always adds score through StartScript and plays the bonus
 * sound. Per-object flags can also add extra time with a hit sound, burst a particle effect with
 * its clip, or play an animation.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;


public class ExtraBonus : MonoBehaviour {
    public GameObject ScoreGO;
    public bool BonusTime;
    public int BonusPoints;
    public bool Wheel;
    public GameObject ParticleGO;
    public GameObject ExtraParticleSound;
    public AudioClip ParticleSound;
    public GameObject ExtraGameBonusSoundGO;
    public Animator GOAnimC;
    public bool TutorialBool;

    public void SendScore()
    {
        ScoreGO.GetComponent<StartScript>().ScoreFunc();
        if(BonusTime)
        {
            ScoreGO.GetComponent<StartScript>().ExtraTimeFunc();
            GetComponent<HitSound>().PlayHitSound();
        }

        if(Wheel)
        {
            ParticleGO.SetActive(true);
            ParticleGO.GetComponent<ParticleSystem>().Play();
            ExtraParticleSound.GetComponent<AudioSource>().PlayOneShot(ParticleSound, 1f);
        }

        // An unassigned Animator tests false, so the animation step is optional.
        if (GOAnimC)
        {
            GOAnimC.Play("PlayAnimation");
        }

        ExtraGameBonusSoundGO.GetComponent<PlaySingleSound>().PlaySound();
    }
}
