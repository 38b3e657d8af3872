/*
 * Spawns one enemy at a time on a timer. FixedUpdate counts the interval down only while a stage
 * is active, no enemy has popped (M_POPFLG false), and no loading or waiting is in progress;
 * otherwise it holds the timer at full. When the timer runs out, Recal recomputes the interval
 * from the current PL_ADDPOP and POPUP_IE spawns. POPUP_IE picks a MOB_C into GSD.MOBC_GL,
 * choosing the boss (MOB_ELEM 2) once the field count is reached, and instantiates its prefab
 * under MOB_GROUP. It then plays a sound and, 0.05 seconds later, sets M_POPFLG, which halts the
 * countdown until that flag is cleared.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class MOB_INSTANTIATE : MonoBehaviour
{
	float times;
    int randi;
    float PopT;
    void Start()
    {
        PopT = GSD.MOBPOPUP - (float)PLAYER_C.PL_ADDPOP;
        times = PopT;
    }

    void FixedUpdate()
    {
       
        if (GSD.STAGE_FLG_GL == 1 && GSD.M_POPFLG == false && GSD.STAGE_C_LOADINGFLG_GL == false && GSD.WAIT_FLG_GL == false)
        {
            times -= Time.deltaTime;
            if (times < 0)
            {
                // The timer is refilled with the old interval before Recal runs. A shorter
                // interval bought meanwhile therefore takes effect from the following cycle.
                times = PopT;
                Recal();
                StartCoroutine(POPUP_IE());
            }
        }
        else
        {
            times = PopT;
        }
    }
    private void Recal()
    {
        PopT = GSD.MOBPOPUP - (float)PLAYER_C.PL_ADDPOP;
    }
    

    public IEnumerator POPUP_IE()
    {
        GSD.MOBC_GL = new MOB_C();  //クローン生産用MOBクラス
        
        
        // Stage number 99 marks a special stage, which is read from STAGE_SP_LIST_GL by
        // STAGE_SP_NO_GL instead.
        if(GSD.STAGE_NO_GL != 99)
        {
            // A boss is used on a regular stage when the field count has reached BOSS_POP_F, the
            // stage is not cleared and its number is within LIMIT_STAGE. If the list holds no
            // boss, MOBC_GL stays the blank MOB_C created above.
            if ((GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT >= GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].BOSS_POP_F) && (GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].S_CLEAR_FLG == 0 && (GSD.STAGE_NO_GL <= GSD.LIMIT_STAGE)))
            {
                for (int i = 0; i < GSD.MOBC_LIST_GL.Count; i++)
                {
                    if (GSD.MOBC_LIST_GL[i].MOB_ELEM == 2)
                    {
                        GSD.MOBC_GL = GSD.MOBC_LIST_GL[i];
                        break;
                    }

                }
            }
            else
            {
                // Any entry can be picked; a boss is picked again. After 2000 tries that all hit a
                // boss, that boss is used.
                for(int i = 0;i < 2000; i++)
                {
                    randi = UnityEngine.Random.Range(0, GSD.MOBC_LIST_GL.Count);
                    GSD.MOBC_GL = GSD.MOBC_LIST_GL[randi];
                    if (GSD.MOBC_GL.MOB_ELEM != 2)
                        break;
                }
            }
        }
        else
        {
            // Special stages compare the field count for equality, so the boss comes only on that
            // exact count.
            if (GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].FIELD_CNT == GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].BOSS_POP_F)
            {
                for (int i = 0; i < GSD.MOBC_LIST_GL.Count; i++)
                {
                    if (GSD.MOBC_LIST_GL[i].MOB_ELEM == 2)
                    {
                        GSD.MOBC_GL = GSD.MOBC_LIST_GL[i];
                        break;
                    }

                }
            }
            else
            {
                for (int i = 0; i < 2000; i++)
                {
                    randi = UnityEngine.Random.Range(0, GSD.MOBC_LIST_GL.Count);
                    GSD.MOBC_GL = GSD.MOBC_LIST_GL[randi];
                    if (GSD.MOBC_GL.MOB_ELEM != 2)
                        break;
                }
            }
        }
        // MOB_ID selects the prefab by indexing MOBRES_LIST_GL.
        GameObject MBUFF = Instantiate(GSD.MOBRES_LIST_GL[GSD.MOBC_GL.MOB_ID], new Vector3(0f, 0f, 20f), Quaternion.identity) as GameObject;

        if (MBUFF != null)
        {
            MBUFF.name = "MOB_" + Random.Range(1, 999999);
            MBUFF.transform.SetParent(GSD.MOB_GROUP.transform);
            MBUFF.transform.position = GSD.MOB_GROUP.transform.position;
            MBUFF.transform.localScale = new Vector2(1, 1);
            GSD.GAGE_SHOW(1);
        }

        GameObject.Find("WakiClip").GetComponent<ClipPlayScript>().acPlay();

        // The pop effect is skipped when KEIRYOU is nonzero. It is placed at MOB_GROUP's position
        // converted to screen coordinates.
        if (PLAYER_C.KEIRYOU == 0)
        {
            MBUFF = Instantiate(GSD.POPEFFECT, new Vector3(0f, 0f, 20f), Quaternion.identity) as GameObject;
            if (MBUFF != null)
            {
                MBUFF.transform.SetParent(GSD.EGroupGL.transform);
                MBUFF.transform.position = Camera.main.WorldToScreenPoint(GSD.MOB_GROUP.transform.position);
            }
        }
        yield return new WaitForSeconds(0.05f);
        // M_POPFLG is set only after this short wait. Because the timer was already refilled, no
        // second spawn starts in the meantime.
        GSD.M_POPFLG = true;


    }


}
