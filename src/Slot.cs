/*
 * Serializable pairing of a Transform with a Sphere reference.
 */
using UnityEngine;

[System.Serializable]
public class Slot
{
    public Transform transform;
    public Sphere sphere;
}
