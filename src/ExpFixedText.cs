/*
 * Every 0.12 seconds, once GSD.SETUP_FLG is set, applies any level-ups the player's experience
 * covers against GSD.EXP_TABLE, then redraws the remaining-experience text, the bar scale and the
 * percentage. All state is in static GSD and PLAYER_C members; this component only keeps its
 * timer.
 */
using UnityEngine;
using UnityEngine.UI;


public class ExpFixedText : MonoBehaviour
{
    float explbuff;
    float times = 0.12f;
    float Mtimes = 0.12f;
    long lbuff;
    void Update()
    {
        if (GSD.SETUP_FLG == true)
        {
            times -= Time.deltaTime;
            if (times< 0)
            {
                times = Mtimes;
                // Zero or below means the stored experience already reaches the next level's
                // threshold.
                lbuff = GSD.EXP_TABLE[PLAYER_C.PL_LV + 1] - PLAYER_C.PL_EXP;
                if (lbuff <= 0)
                {
                    // Each pass spends one level's threshold, and 200 caps the number of levels
                    // added in one refresh.
                    for (int i = 0; i < 200; i++)
                    {
                        PLAYER_C.PL_EXP -= GSD.EXP_TABLE[PLAYER_C.PL_LV + 1];
                        PLAYER_C.PL_LV++;
                        //レベルアップ処理
                        PLAYER_C.PL_SKILLPOINT += 2;
                        PLAYER_C.PL_STATUSPOINT += 1;
                        PLAYER_C.PL_NOW_HP += GSD.NOW_STATUS_GET("HP");
                        PLAYER_C.PL_NOW_TP += GSD.NOW_STATUS_GET("TP");
                        // Bonuses stack: level 30 is a multiple of 5, 10 and 30, so it grants
                        // 2+3+4+5 = 14 skill points and 1+1+2+3 = 7 status points.
                        if (PLAYER_C.PL_LV % 5 == 0)
                        {
                            PLAYER_C.PL_SKILLPOINT += 3;
                            PLAYER_C.PL_STATUSPOINT += 1;
                        }
                        if (PLAYER_C.PL_LV % 10 == 0)
                        {
                            PLAYER_C.PL_SKILLPOINT += 4;
                            PLAYER_C.PL_STATUSPOINT += 2;
                        }
                        if (PLAYER_C.PL_LV % 30 == 0)
                        {
                            PLAYER_C.PL_SKILLPOINT += 5;
                            PLAYER_C.PL_STATUSPOINT += 3;
                        }
                        GSD.ItemGetAudio.Play();
                        // Setting L100FLG to 2 keeps this one-time reward from repeating.
                        if (PLAYER_C.PL_LV==65 && PLAYER_C.L100FLG == 0)
                        {
                            PLAYER_C.L100FLG = 2;
                            PLAYER_C.PL_SML_SAVE();
                            GSD.COGL_SCRIPT.IWindowShow("Lv65初回ボーナスで全素材を300個ずつ獲得しました！ステージ画面から「世代交代」が行えるようになりました！", true);
                            GSD.MATERIAL_ADD(300);
                        }
                        // Levelling stops once the leftover is below the new threshold, so the
                        // status text, save and message run once, after the last level gained.
                        if (PLAYER_C.PL_EXP< GSD.EXP_TABLE[PLAYER_C.PL_LV + 1])
                        {
                            if (PLAYER_C.PL_EXP < 0)
                            {
                                PLAYER_C.PL_EXP = 0;
                            }
                            GSD.STATUSPOINTGL.text = PLAYER_C.PL_STATUSPOINT.ToString();
                            PLAYER_C.PL_SAVE();
                            GSD.COGL_SCRIPT.POP_F_MESSAGE("レベルが" + PLAYER_C.PL_LV.ToString() + "にアップしました！",0);
                            // Flag 14 limits this tutorial window to the first level-up.
                            if (GSD.FLG_LIST[14] == 0)
                            {
                                GSD.FLG_LIST[14] = 1;
                                PLAYER_C.FLG_SAVE();
                                GSD.COGL_SCRIPT.IWindowShow("レベルが上がりました。画面下の「ステータス」からステータスポイントやスキルポイントを割り振ってみましょう。", true);
                            }
                            break;
                        }
                    }
                }
                GSD.REMAIN_VALUE.text = (GSD.EXP_TABLE[PLAYER_C.PL_LV + 1] - (long)PLAYER_C.PL_EXP).ToString();
                // The ratio is rounded to two decimals through string formatting: 50 of 200 gives
                // an x scale of -0.25 and the text "25.00％".
                explbuff = float.Parse(((double)PLAYER_C.PL_EXP / GSD.EXP_TABLE[PLAYER_C.PL_LV + 1]).ToString("F2")); 
                GSD.EXP_TR.localScale = new Vector2(-1f * explbuff, 1);
                GSD.REMAIN_PERCENT.text = ((double)PLAYER_C.PL_EXP / GSD.EXP_TABLE[PLAYER_C.PL_LV + 1] * 100).ToString("F2") + "％";

            }            
        }
    }
}
