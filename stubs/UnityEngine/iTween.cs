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

    // Target in world space: "position", or "x"/"y"/"z" for single axes.
    public static void MoveTo(GameObject target, Hashtable args)
    {
        var p = args["position"] is Vector3 v ? v : target.transform.position;
        if (args["x"] != null) p.x = Convert.ToSingle(args["x"]);
        if (args["y"] != null) p.y = Convert.ToSingle(args["y"]);
        if (args["z"] != null) p.z = Convert.ToSingle(args["z"]);
        target.transform.position = p;
    }
}
