/*
 * Forces the world rotation back to identity every frame, cancelling any inherited rotation.
 */
using UnityEngine;

public class DontRotate : MonoBehaviour
{
	void Update ()
    {
        transform.rotation = Quaternion.identity;
    }
}
