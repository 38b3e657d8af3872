// Stand-in for the iTween plug-in (tweens driven from a Hashtable of arguments). Punch and shake
// effects end where they started, so they leave the transform as it is; MoveTo leaves the object
// at its target at once.
using System;
using System.Collections;
using UnityEngine;

public static class iTween
{
    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void PunchScale(GameObject target, Hashtable args) { }

    public static void PunchPosition(GameObject target, Hashtable args) { }

    public static void ShakePosition(GameObject target, Hashtable args) { }

    // Target "x" in world space.
    public static void MoveTo(GameObject target, Hashtable args)
    {
        var p = target.transform.position;
        p.x = Convert.ToSingle(args["x"]);
        target.transform.position = p;
    }
}
