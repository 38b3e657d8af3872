/*
 * While a stage number is set, writes the current stage's name and field count into
 * GSD.NOWFIELD_NAME_TEXT every 0.5 seconds, after a first 2-second wait. Stage 99 reads the bonus
 * list STAGE_SP_LIST_GL by STAGE_SP_NO_GL; other stages read STAGE_LIST_GL by stage number minus
 * one.
 */
using UnityEngine;
using UnityEngine.UI;

public class FieldTextFixedScript : MonoBehaviour
{
    float times = 2f;
    float MaxTimes = 0.5f;
    int ibuff1, ibuff2;
    void Update()
    {
        if (GSD.STAGE_NO_GL > 0)
        {
            times -= Time.deltaTime;
            if (times< 0)
            {
                // Later refreshes use the shorter 0.5-second interval.
                times = MaxTimes;
                ibuff1 = GSD.STAGE_NO_GL-1;
                // Index into the bonus list, used only when STAGE_NO_GL is 99.
                ibuff2 = GSD.STAGE_SP_NO_GL - 1;
                if (ibuff1 > -1)
                {
                    if (GSD.STAGE_NO_GL == 99) //ボーナスステージのとき
                    {
                        if (ibuff2 == 0)  //先頭の名称は特殊処理
                        {
                            GSD.NOWFIELD_NAME_TEXT.text = GSD.STAGE_SP_LIST_GL[ibuff2].S_NAME + " ";
                        }
                        else if (GSD.STAGE_SP_LIST_GL[ibuff2].S_CLEAR_FLG == 1)
                        {
                            GSD.NOWFIELD_NAME_TEXT.text = GSD.STAGE_SP_LIST_GL[ibuff2].S_NAME + " " + GSD.STAGE_SP_LIST_GL[ibuff2].FIELD_CNT;
                        }
                        else
                        {
                            GSD.NOWFIELD_NAME_TEXT.text = GSD.STAGE_SP_LIST_GL[ibuff2].S_NAME + " " + GSD.STAGE_SP_LIST_GL[ibuff2].FIELD_CNT;
                        }
                    }
                    else if (GSD.STAGE_LIST_GL[ibuff1].S_CLEAR_FLG == 1)   
                    { 
                        GSD.NOWFIELD_NAME_TEXT.text = GSD.STAGE_LIST_GL[ibuff1].S_NAME + " " + GSD.STAGE_LIST_GL[ibuff1].FIELD_CNT; ;
                    }
                    else
                    {
                        // Uncleared normal stages append BOSS_POP_F after a slash, e.g. "Name 3 /
                        // 10"; cleared ones show only the count.
                        GSD.NOWFIELD_NAME_TEXT.text = GSD.STAGE_LIST_GL[ibuff1].S_NAME + " " + GSD.STAGE_LIST_GL[ibuff1].FIELD_CNT + " / " + GSD.STAGE_LIST_GL[ibuff1].BOSS_POP_F.ToString();
                    }
                }
            }
        }

    }
}
