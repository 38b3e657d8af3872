/*
 * Ticks status effects once per second while the stage number is not 0. Update lowers
 * GSD.PoisonTime and GSD.StanTime for the player, applies poison damage and shows a floating text
 * for each; FixedUpdate lowers GSD.MobStanTime for the enemy. Each effect sets its flag and shows
 * its icon while its count is above 0, and clears both once the count is 0.
 */
using UnityEngine;

public class PoisonStanScript : MonoBehaviour {
    [SerializeField]
    GameObject MBUFF;
    int ibuff;
    /// <summary>
    /// times and Mtimes count down to the next tick; both are reset to 1 second.
    /// </summary>
    float times = 1f;
    float Maxtimes = 1f;
    float Mtimes = 1f;
    float MMaxtimes = 1f;

    void Update()
    {
        if ((int)GSD.STAGE_NO_GL != 0)
        {
            times -= Time.deltaTime;
            // The reset drops any time below zero, so a tick comes once per second or up to a
            // frame later.
            if (times < 0)
            {
                times = Maxtimes;


                if (GSD.PoisonTime > 0)
                {
                    GSD.PoisonTime--;
                    GSD.POISON_FLG = true;
                    // Poison takes one twentieth of current HP with integer division: 1000 HP
                    // loses 50, and below 20 HP the loss is 0.
                    ibuff = (int)PLAYER_C.PL_NOW_HP / 20;
                    PLAYER_C.PL_NOW_HP -= ibuff;
                    // Floating texts appear only when PLAYER_C.KEIRYOU is 0.
                    if (PLAYER_C.KEIRYOU == 0)
                    {
                        TextShow(ibuff.ToString(), 0.3f, 1);
                    }
                    GSD.PLICON[0].localScale = new Vector2(1, 1);
                }
                else
                {
                    GSD.POISON_FLG = false;
                    GSD.PLICON[0].localScale = new Vector2(0, 0);
                }

                if (GSD.StanTime > 0)
                {
                    GSD.StanTime--;
                    GSD.STAN_FLG = true;
                    if (PLAYER_C.KEIRYOU == 0)
                    {
                        TextShow("Stan", 0.3f, 2);
                    }
                    GSD.PLICON[1].localScale = new Vector2(1, 1);
                }
                else
                {
                    GSD.STAN_FLG = false;
                    GSD.PLICON[1].localScale = new Vector2(0, 0);
                }
            }
        }
    }

    void FixedUpdate()
    {
        if ((int)GSD.STAGE_NO_GL != 0)
        {
            // In FixedUpdate, Time.deltaTime returns the fixed step, so this timer advances by
            // physics steps.
            Mtimes -= Time.deltaTime;
            if (Mtimes < 0)
            {
                Mtimes = MMaxtimes;
                if (GSD.MobStanTime > 0)
                {
                    GSD.MobStanTime--;
                    GSD.MOB_STAN_FLG = true;
                    GSD.MOBICON[0].localScale = new Vector2(1, 1);
                }
                else
                {
                    GSD.MOB_STAN_FLG = false;
                    GSD.MOBICON[0].localScale = new Vector2(0, 0);
                }
            }
        }
        
    }

    /// <summary>
    /// Spawns a GSD.HEAL_SHOW text under EGroupGL at the screen point of P_2 shifted right by
    /// margin in world units. Color 0 keeps the prefab colour; 1 and 2 set their own colours.
    /// </summary>
    public void TextShow(string dmtext, float margin, int color)
    {
        MBUFF = Instantiate(GSD.HEAL_SHOW, new Vector3(0, 0, 20), Quaternion.identity) as GameObject;


        if (MBUFF != null)
        {
            MBUFF.transform.FindChild("DMText").GetComponent<UnityEngine.UI.Text>().text = dmtext;
            switch (color)
            {
                case 0: break;
                case 1: MBUFF.transform.FindChild("DMText").GetComponent<UnityEngine.UI.Text>().color = GSD.ColorGet("#883AB9FF"); break;
                case 2: MBUFF.transform.FindChild("DMText").GetComponent<UnityEngine.UI.Text>().color = GSD.ColorGet("#FFDE2BFF"); break;
            }
            MBUFF.transform.SetParent(GSD.EGroupGL.transform);
            MBUFF.transform.position = Camera.main.WorldToScreenPoint(new Vector2(GSD.P_2.transform.position.x + margin, GSD.P_2.transform.position.y));
        }
    }
}
