/*
 * Runs two repeating timers once SETUP_FLG is set and PL_GAMES_COUNTER is at least 2: Update shows
 * MOVIEICONS every RMovieTime seconds, and FixedUpdate sets ORBFLG every RMovieTime_ORB seconds.
 */
using UnityEngine;

public class MovieIconScript : MonoBehaviour
{
    private float times = 50;
    private float times2 = 50;
    // Use this for initialization
    void Start()
    {
        // Start replaces the field defaults of 50 with the GSD intervals.
        this.times = GSD.RMovieTime;
        this.times2 = GSD.RMovieTime_ORB;
    }

    // Update is called once per frame
    void Update()
    {
        if (GSD.SETUP_FLG && PLAYER_C.PL_GAMES_COUNTER >= 2)
        {
            this.times -= Time.deltaTime;
            if (times < 0)
            {
                times = GSD.RMovieTime;
                GSD.MOVIEICONS.SetActive(true);
            }
        }
    }

    void FixedUpdate()
    {

        if (GSD.SETUP_FLG && PLAYER_C.PL_GAMES_COUNTER >= 2)
        {
            this.times2 -= Time.deltaTime;
            if (times2 < 0)
            {
                times2 = GSD.RMovieTime_ORB;
                GSD.ORBFLG = true;
            }
        }
    }
}
