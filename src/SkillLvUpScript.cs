/*
 * Spends skill points to raise one skill's level, Count times per press. SKILL_ELEM selects among
 * S_ATK_ARRAY, S_HL_ARRAY and S_PS_ARRAY, and SKILL_NO selects the slot. Each level costs
 * SKILL_NANIDO points, moved from PL_SKILLPOINT to PL_AR_SKILLPOINT. Some slots have level caps,
 * and the sound, punch and messages play only on the first iteration, so a batch reads as a single
 * press.
 */
using UnityEngine;

public class SkillLvUpScript : MonoBehaviour
{
    /// <summary>
    /// Slot index within the array selected by SKILL_ELEM.
    /// </summary>
    public int SKILL_NO;
    public int SKILL_ELEM;
    /// <summary>
    /// Skill point cost per level, which is also the minimum balance needed to start.
    /// </summary>
    public int SKILL_NANIDO = 1;
    /// <summary>
    /// Reset to true on each iteration. A cap check clears it to refuse that level without spending
    /// points.
    /// </summary>
    bool okflg = true;
    public int Count = 1;

    public void SkillLvUp()
    {
        // This outer check shows the shortage message once without entering the loop. The inner
        // check repeats per iteration because points drain as levels are bought.
        if (PLAYER_C.PL_SKILLPOINT >= SKILL_NANIDO)
        {
            for (int i = 0; i < Count; i++)
            {
                okflg = true;
                if (PLAYER_C.PL_SKILLPOINT>=SKILL_NANIDO)
                {

                    switch (SKILL_ELEM)
                    {
                        case 0:

                            // Attack skills have no level cap here.
                            PLAYER_SLV_C.S_ATK_ARRAY[SKILL_NO]++;

                            break;

                        case 1:
                            if (SKILL_NO == 0)
                            {
                                // Heal slot 0 has no cap, slot 1 stops at 65 and slot 2 stops at
                                // 30.
                                PLAYER_SLV_C.S_HL_ARRAY[SKILL_NO] += 1;
                            }

                            if (SKILL_NO == 1)
                            {
                                if (PLAYER_SLV_C.S_HL_ARRAY[SKILL_NO] >= 65)
                                {
                                    okflg = false;
                                }
                                else
                                {
                                    PLAYER_SLV_C.S_HL_ARRAY[SKILL_NO] += 1;
                                }
                            }

                            if (SKILL_NO == 2)
                            {
                                if (SKILL_NO == 2 && PLAYER_SLV_C.S_HL_ARRAY[SKILL_NO] >= 30)
                                {
                                    okflg = false;
                                }
                                else
                                {
                                    PLAYER_SLV_C.S_HL_ARRAY[SKILL_NO] += 1;
                                }
                            }

                            break;

                        case 2:
                            // Only passive slot 2 is capped, at 35. Other slots always increase.
                            if (SKILL_NO == 2 && PLAYER_SLV_C.S_PS_ARRAY[SKILL_NO] >= 35)
                            {
                                okflg = false;
                            }
                            else
                            {
                                PLAYER_SLV_C.S_PS_ARRAY[SKILL_NO]++;
                            }
                            break;
                    }

                    if (okflg)
                    {
                        // Points move from the spendable pool to PL_AR_SKILLPOINT, so their sum
                        // stays constant. Example: with a cost of 2, a balance of 5 and Count 10,
                        // two levels are bought, leaving 1. The third iteration then falls to the
                        // shortage branch, silently.
                        PLAYER_C.PL_SKILLPOINT -= SKILL_NANIDO;
                        PLAYER_C.PL_AR_SKILLPOINT += SKILL_NANIDO;
                        // Feedback plays only on the first iteration, and later iterations of a
                        // batch are silent.
                        if (i < 1)
                        {
                            GSD.SLAC_GL.GetComponent<ClipPlayScript>().acPlay();
                            iTween.PunchScale(gameObject, iTween.Hash("x", 0.32f, "y", 1.02f, "delay", 0f, "time", 0.3f));
                            GSD.COGL_SCRIPT.LvUpInstantText();
                        }
                        if (Count == 1)
                        {
                            SET_PARAMETER_SCRIPT SPS = new SET_PARAMETER_SCRIPT();
                            SPS.SKILL_VALUE_SET();
                        }else
                        {
                            // In batches, the display refreshes on i == 9, which assumes Count is
                            // 10. Other batch sizes refresh only if the points run out or the
                            // level cap is hit.
                            if (i == 9)
                            {
                                SET_PARAMETER_SCRIPT SPS = new SET_PARAMETER_SCRIPT();
                                SPS.SKILL_VALUE_SET();
                                iTween.PunchScale(gameObject, iTween.Hash("x", 0.32f, "y", 1.02f, "delay", 0f, "time", 0.3f));
                            }
                        }
                    }
                    else
                    {
                        // Once a cap is hit in a batch, the loop keeps running. Each further pass
                        // lands here again and refreshes the values.
                        if (i < 1)
                        {
                            GSD.NotAudio.Play();
                            GSD.COGL_SCRIPT.InstantText("レベルアップの限界値です。");
                        }

                        if (Count != 1)
                        {
                            SET_PARAMETER_SCRIPT SPS = new SET_PARAMETER_SCRIPT();
                            SPS.SKILL_VALUE_SET();
                        }

                    }

                    // Saved after every attempt that had enough points, including a capped one.
                    PLAYER_SLV_C.SLV_SAVE();
                }
                else
                {
                    if (i < 1)
                    {
                        GSD.NotAudio.Play();
                        GSD.COGL_SCRIPT.InstantText("スキルポイントが不足しています。");
                    }

                    // For batches the display is refreshed here, because the i == 9 refresh is not
                    // reached once points run out.
                    if (Count != 1)
                    {
                        SET_PARAMETER_SCRIPT SPS = new SET_PARAMETER_SCRIPT();
                        SPS.SKILL_VALUE_SET();
                    }
                }
            }
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("スキルポイントが不足しています。");
        }
    }
}
