/*
 * Once GSD.SETUP_FLG is set, calls SetTime on GSD.COGL's TimeManageScript every five seconds of
 * frame time.
 */
using SQLite4Unity3d;
using UnityEngine;
using UnityEngine.UI;

public class TimeSave : MonoBehaviour {

	float times = 5;

	float MaxTimes = 5;
    private void Update()
    {

        if (GSD.SETUP_FLG)
        {
            times -= Time.deltaTime;
            if (times < 0)
            {
                // While GSD.ENDFLG is set, the timer stays negative, so SetTime runs on the first
                // frame after the flag clears.
                if (!GSD.ENDFLG)
                {
                    times = MaxTimes;
                    GSD.COGL.GetComponent<TimeManageScript>().SetTime();
                }
            }
        }
    }
}
