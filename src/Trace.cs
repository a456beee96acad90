/*
 * Runs the inherited Sphere logic by calling MyUpdate every frame.
 */
using UnityEngine;

public class Trace : Sphere
{
    void Update()
    {
        MyUpdate( );
    }
}
