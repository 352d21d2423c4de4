/*
 * Serializable pairing of a joint transform with a float effect value.
 */
using UnityEngine;

[System.Serializable]
public class NonAffectedJoints {
    public Transform joint;
    public float effect;
}
