/*
 * Keeps GSD.WAIT_FLG_GL set for 2.5 seconds of frame time after it is raised, then clears it and
 * resets the countdown.
 */
using SQLite4Unity3d;
using UnityEngine;

public class WaitScript : MonoBehaviour {


	float wtimes = 2.5f;
    private void Update ()
    {
        if (GSD.WAIT_FLG_GL)
        {
            wtimes -= Time.deltaTime;
            if (wtimes < 0)
            {
                wtimes = 2.5f;
                GSD.WAIT_FLG_GL = false;

            }
        }

    }
}
