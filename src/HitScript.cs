/*
 * Handles what this object hits. A trigger with a layer 11 object plays that object's HitSound and
 * calls its ExtraBonus.SendScore, each only if present, then deactivates it. A collision with an
 * object tagged GameObjects or Envoirement plays its HitSound.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class HitScript : MonoBehaviour {
    public GameObject ScoreGO;

    void OnTriggerEnter(Collider other) {
        if (other.gameObject.layer == 11) {
            if (other.gameObject.GetComponent<HitSound>()) {
                other.gameObject.GetComponent<HitSound>().PlayHitSound();
            }

            if (other.gameObject.GetComponent<ExtraBonus>()) {
                other.gameObject.GetComponent<ExtraBonus>().SendScore();
            }

            // Deactivation comes last because PlayHitSound does nothing on an inactive object.
            other.gameObject.SetActive(false);
        }
    }

    void OnCollisionEnter(Collision collision) {
        if (collision.gameObject.CompareTag("GameObjects") || collision.gameObject.CompareTag("Envoirement")) {
            // Every object with either tag must carry a HitSound, since the component is used
            // without a check.
            collision.gameObject.GetComponent<HitSound>().PlayHitSound();
        }
    }
}
