/*
 * Periodically refreshes the skill and item shortcut bar while a stage is active. After an initial
 * 2.25-second delay it redraws every 0.12 seconds. Six skill slots get their level text and a gray
 * or white icon tint, and four item slots get the assigned item's icon and current count.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkillShortCutUpdateScript : MonoBehaviour
{
    /// <summary>
    /// Counts down to the next refresh. The first refresh waits 2.25 seconds, and later ones wait
    /// MaxupTimes.
    /// </summary>
    float upTimes = 2.25f;
    float MaxupTimes = 0.12f;

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the countdown follows
        // physics steps.
        upTimes -= Time.deltaTime;
        // The timer keeps going negative while GSD.STAGE_FLG_GL is below 1, so the refresh fires
        // on the first step after a stage starts.
        if (upTimes < 0 && (GSD.STAGE_FLG_GL >= 1))
        {
            upTimes = MaxupTimes;
            // Skill slots 0 to 2 show attack levels from S_ATK_ARRAY indices 1 to 3. Slots 3 to 5
            // show heal levels from S_HL_ARRAY indices 0 to 2.
            GSD.SHORTCUT_S_ARRAY[0].LV_COUNT_TXT.text = "Lv." + PLAYER_SLV_C.S_ATK_ARRAY[1].ToString();
            GSD.SHORTCUT_S_ARRAY[1].LV_COUNT_TXT.text = "Lv." + PLAYER_SLV_C.S_ATK_ARRAY[2].ToString();
            GSD.SHORTCUT_S_ARRAY[2].LV_COUNT_TXT.text = "Lv." + PLAYER_SLV_C.S_ATK_ARRAY[3].ToString();
            GSD.SHORTCUT_S_ARRAY[3].LV_COUNT_TXT.text = "Lv."+PLAYER_SLV_C.S_HL_ARRAY[0].ToString();
            GSD.SHORTCUT_S_ARRAY[4].LV_COUNT_TXT.text = "Lv." + PLAYER_SLV_C.S_HL_ARRAY[1].ToString();
            GSD.SHORTCUT_S_ARRAY[5].LV_COUNT_TXT.text = "Lv." + PLAYER_SLV_C.S_HL_ARRAY[2].ToString();
            // Tints slots 0 to 2 from the attack array and slots 3 to 5 from the heal array.
            scs_change(0, 0);
            scs_change(1, 3);
            // Item slots show the icon for the ID stored in GSD.SHORTCUT_ARRAY and the count from
            // GSD.C_COUNT_CHECK.
            GSD.SHORTCUT_I_ARRAY[0].ICON.sprite = GSD.ITEMICONDIC[GSD.SHORTCUT_ARRAY[0]].ICON_IMG.sprite;
            GSD.SHORTCUT_I_ARRAY[0].LV_COUNT_TXT.text = GSD.C_COUNT_CHECK(GSD.SHORTCUT_ARRAY[0]).ToString();
            GSD.SHORTCUT_I_ARRAY[1].ICON.sprite = GSD.ITEMICONDIC[GSD.SHORTCUT_ARRAY[1]].ICON_IMG.sprite;
            GSD.SHORTCUT_I_ARRAY[1].LV_COUNT_TXT.text = GSD.C_COUNT_CHECK(GSD.SHORTCUT_ARRAY[1]).ToString();
            GSD.SHORTCUT_I_ARRAY[2].ICON.sprite = GSD.ITEMICONDIC[GSD.SHORTCUT_ARRAY[2]].ICON_IMG.sprite;
            GSD.SHORTCUT_I_ARRAY[2].LV_COUNT_TXT.text = GSD.C_COUNT_CHECK(GSD.SHORTCUT_ARRAY[2]).ToString();
            GSD.SHORTCUT_I_ARRAY[3].ICON.sprite = GSD.ITEMICONDIC[GSD.SHORTCUT_ARRAY[3]].ICON_IMG.sprite;
            GSD.SHORTCUT_I_ARRAY[3].LV_COUNT_TXT.text = GSD.C_COUNT_CHECK(GSD.SHORTCUT_ARRAY[3]).ToString();
        }
    }

    /// <summary>
    /// sno is the first shortcut slot to tint, and it advances by one for each of the three skills.
    /// </summary>
    public void scs_change(int selem,int sno)
    {
        switch (selem)
        {
            case 0:
                // Attack levels are read from index i + 1, the same offset the skill buttons use.
                for(int i = 0; i < 3; i++)
                {
                    if (PLAYER_SLV_C.S_ATK_ARRAY[i + 1] == 0)
                    {
                        // A level of 0 gets a dark 0.2 gray tint, and any learned skill is shown
                        // untinted white.
                        GSD.SHORTCUT_S_ARRAY[sno].ICON.color = new Color(0.2f, 0.2f, 0.2f, 1f);
                    }else
                    {
                        GSD.SHORTCUT_S_ARRAY[sno].ICON.color = new Color(1f, 1f, 1f, 1f);
                    }
                    sno++;
                }
                break;

            case 1:
                for(int i = 0; i<3; i++)
                {
                    if (PLAYER_SLV_C.S_HL_ARRAY[i] == 0)
                    {
                        GSD.SHORTCUT_S_ARRAY[sno].ICON.color = new Color(0.2f, 0.2f, 0.2f, 1f);
                    }
                    else
                    {
                        GSD.SHORTCUT_S_ARRAY[sno].ICON.color = new Color(1f, 1f, 1f, 1f);
                    }
                    sno++;
                }
                break;
        }
    }
}
