/*
 * Plays a looping arrow animation. Every 0.1 s it activates Arrows[0] to Arrows[6] in turn. After
 * one more 0.1 s it hides all but Arrows[0] and starts itself again, so each cycle takes 0.8 s
 * while the GameObject stays active. Arrows needs at least seven entries.
 */
using System.Collections;
using UnityEngine;

public class JustArrows : MonoBehaviour {
    public GameObject[] Arrows;

    // Use this for initialization
    void Start() {
        StartCoroutine(ArrowsLoading());
    }

    IEnumerator ArrowsLoading() {
        yield return new WaitForSeconds(0.1f);
        Arrows[0].SetActive(true);

        yield return new WaitForSeconds(0.1f);
        Arrows[1].SetActive(true);

        yield return new WaitForSeconds(0.1f);
        Arrows[2].SetActive(true);

        yield return new WaitForSeconds(0.1f);
        Arrows[3].SetActive(true);

        yield return new WaitForSeconds(0.1f);
        Arrows[4].SetActive(true);

        yield return new WaitForSeconds(0.1f);
        Arrows[5].SetActive(true);

        yield return new WaitForSeconds(0.1f);
        Arrows[6].SetActive(true);

        yield return new WaitForSeconds(0.1f);
        // Starting at 1 leaves Arrows[0] shown between cycles.
        for (int i = 1; i < Arrows.Length; i++) {
            Arrows[i].SetActive(false);
        }

        // Repeats by starting a fresh coroutine rather than looping inside this one.
        StartCoroutine(ArrowsLoading());
    }
}
