using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic; // Listを使うのに必要
using CodeStage.AntiCheat.ObscuredTypes;

public class AUTOHEAL_SCRIPT : MonoBehaviour
{
    int ibuff;
    float HTimes = 5.0f;
    float TTimes = 5.0f;
    
	
	/// <summary>
	/// Both timers count down by the physics step and start at 5 seconds. After each tick they
	/// reload from GSD.HTT_GET, index 0 for HP and 1 for TP.
	/// </summary>
	void FixedUpdate ()
		{
        HTimes -= Time.deltaTime;
		if(HTimes < 0.0f)
        {
            HTimes = GSD.HTT_GET(0);

            ibuff = GSD.NOW_STATUS_GET("HPAUTO");
            if(ibuff < 0)
            {
                // A negative value drains, but a drain never leaves HP below 1. For example, HP 5
                // with HPAUTO -3 ends at 2, and HP 2 ends at 1. TP follows the same rule.
                PLAYER_C.PL_NOW_HP -= ibuff * -1;
                if(PLAYER_C.PL_NOW_HP < 1)
                {
                    PLAYER_C.PL_NOW_HP = 1;
                }

            }
            else
            {
                PLAYER_C.PL_NOW_HP += ibuff;
            }
            
        }
        
            TTimes -= Time.deltaTime;
            if (TTimes < 0.0f)
            {
                TTimes = GSD.HTT_GET(1);

                ibuff = GSD.NOW_STATUS_GET("TPAUTO");
                if (ibuff < 0)
                {

                    PLAYER_C.PL_NOW_TP -= ibuff * -1;
                    if (PLAYER_C.PL_NOW_TP < 1)
                    {
                        PLAYER_C.PL_NOW_TP = 1;
                    }

                }
                else
                {
                    PLAYER_C.PL_NOW_TP += ibuff;
                }

            }
        
    }
}
