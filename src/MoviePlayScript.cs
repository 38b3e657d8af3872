/*
 * Button handlers that turn the field frame off and shrink MOVIEWND to zero scale, then either
 * start the Adfurikun reward movie when PL_ERDM is 0 or call RHOUSYU directly.
 */
using UnityEngine;

public class MoviePlayScript : MonoBehaviour {

    public void MoviePlay()
    {
        GSD.FIELD_WAKU_OFF();
        GSD.MOVIEWND.transform.localScale = new Vector2(0, 0);
        if (PLAYER_C.PL_ERDM == 0)
        {
           GameObject.Find("AdfurikunMovieRewardUtility").GetComponent<Adfurikun>().playMovieReward();
        }
        else
        {
            GSD.COGL_SCRIPT.RHOUSYU();
        }
    }

    public void MoviePlay2()
    {
        GSD.FIELD_WAKU_OFF();
        // Clearing ORBFLG here lets MovieIconScript set it again after the next ORB interval.
        GSD.ORBFLG = false;
        GSD.MOVIEWND.transform.localScale = new Vector2(0, 0);
        if (PLAYER_C.PL_ERDM == 0)
        {
            GameObject.Find("AdfurikunMovieRewardUtility").GetComponent<Adfurikun>().playMovieReward();
        }
        else
        {
            GSD.COGL_SCRIPT.RHOUSYU();
        }
    }
}
