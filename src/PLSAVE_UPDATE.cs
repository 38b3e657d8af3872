/*
 * Calls PL_SAVE every three seconds of frame time, restarting the countdown each time.
 */
using UnityEngine;

public class PLSAVE_UPDATE : MonoBehaviour
{
    float times = 3.0f;

    void Update()
    {
        times -= Time.deltaTime;
        if (times < 0)
        {
            times = 3.0f;
            PLAYER_C.PL_SAVE();
        }
    }


}
