using System;
using System.Collections;
using UnityEngine;

public static class Timer
{
    public static void Schedule(MonoBehaviour owner, float delay, Action action)
    {
        owner.StartCoroutine(Run(delay, action));
    }

    static IEnumerator Run(float delay, Action action)
    {
        yield return new WaitForSeconds(delay);
        action();
    }
}
