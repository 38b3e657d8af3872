/*
 * Runs two countdowns in FixedUpdate: the experience-boost seconds in PLAYER_C.PL_EXPUP_S, ticked
 * every second and shown in the EXPMAG panel, and the PLAYER_C.AUTOHEAL counter, ticked every 0.6
 * seconds. Each keeps its GSD flag in step with whether time remains.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExpUpFixedScript : MonoBehaviour
{
    Transform EXPMAG_TR;
    Text TimesText;
    float times = 1;
    float Mtimes = 1;
    float ktimes = 0.6f;
    float kMtimes = 0.6f;
    // Use this for initialization
    void Start()
    {
        EXPMAG_TR = GameObject.Find("EXPMAG").transform;
        // The panel starts hidden at zero scale and is shown at each tick while boost time
        // remains.
        EXPMAG_TR.localScale = new Vector2(0f, 0f);
        TimesText= GameObject.Find("EXPMAG/Times").GetComponent<Text>();
    }


    void FixedUpdate()
    {
        if (PLAYER_C.PL_EXPUP_S > 0)
        {
            times -= Time.deltaTime;
            if (times <= 0)
            {
                times = Mtimes;
                EXPMAG_TR.localScale = new Vector2(1f, 1f);
                // With 1 second left, this tick brings the count to 0, clears EXPUP_FLG and hides
                // the panel again.
                PLAYER_C.PL_EXPUP_S--;
                if (PLAYER_C.PL_EXPUP_S <= 0)
                {
                    GSD.EXPUP_FLG = false;
                    PLAYER_C.PL_EXPUP_S = 0;
                    EXPMAG_TR.localScale = new Vector2(0f, 0f);
                }
                else
                {
                    GSD.EXPUP_FLG = true;
                }
                TimesText.text = " " + PLAYER_C.PL_EXPUP_S.ToString() + "秒";
            }
        }
        if (PLAYER_C.AUTOHEAL > 0)
        {
            ktimes -= Time.deltaTime;
            if (ktimes <= 0)
            {
                ktimes = kMtimes;
                PLAYER_C.AUTOHEAL--;
                if (PLAYER_C.AUTOHEAL <= 0)
                {
                    GSD.AUTOHEAL_FLG = false;
                    PLAYER_C.AUTOHEAL = 0;
                }
                else
                {
                    // Each tick that leaves ticks remaining adds 9999999 to current TP.
                    PLAYER_C.PL_NOW_TP += 9999999;
                        GSD.AUTOHEAL_FLG = true;
                }

            }
        }
    }
}
