// Stand-in for the iTween library: MoveTo along a path's points at a steady speed, then the
// "oncomplete" message, with "oncompleteparams", to "oncompletetarget".
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }

    Hashtable args;
    int next;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (var i = 0; i < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        target.AddComponent<iTween>().args = args;
    }

    void Update()
    {
        var path = (Vector3[])args["path"];
        if (next == path.Length) return;
        transform.position = Vector3.MoveTowards(transform.position, path[next], (float)args["speed"] * Time.deltaTime);
        if (transform.position == path[next] && ++next == path.Length)
            ((GameObject)args["oncompletetarget"]).SendMessage((string)args["oncomplete"], args["oncompleteparams"]);
    }
}
