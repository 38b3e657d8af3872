/*
 * Adjusts the player's music and sound-effect volumes in 0.1 steps, clamped to 0..1, and switches
 * the KEIRYOU flag between 1 and 0. Each handler changes a static field on PLAYER_C and then
 * updates the settings window. Volume changes go through SAVES, which refreshes the label, applies
 * the volume through GSD and persists with PLAYER_C.PL_SML_SAVE. The toggles recolor their own
 * buttons and save directly.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingScript : MonoBehaviour
{
    public void BGM_M()
    {
        PLAYER_C.BGM_V -= 0.1f;
        if (PLAYER_C.BGM_V <= 0)
        {
            PLAYER_C.BGM_V = 0;
        }

        SAVES(1);
    }

    public void BGM_P()
    {
        PLAYER_C.BGM_V += 0.1f;
        if (PLAYER_C.BGM_V >= 1f)
        {
            PLAYER_C.BGM_V = 1f;
        }

        SAVES(1);
    }

    public void SE_M()
    {
        PLAYER_C.SE_V-= 0.1f;
        if (PLAYER_C.SE_V <= 0)
        {
            PLAYER_C.SE_V = 0;
        }
        SAVES(0);
    }

    public void SE_P()
    {
        PLAYER_C.SE_V += 0.1f;
        if (PLAYER_C.SE_V >= 1f)
        {
            PLAYER_C.SE_V = 1f;
        }
        SAVES(0);
    }

    public void KEIRYOU_ON()
    {
        PLAYER_C.KEIRYOU = 1;
        // The pressed option is darkened to #525252 and the other is reset to white, so the darker
        // button marks the current choice.
        GSD.SETTINGWND.transform.FindChild("KEIRYOU_OFF").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
        GSD.SETTINGWND.transform.FindChild("KEIRYOU_ON").GetComponent<Image>().color = GSD.ColorGet("#525252FF");
        PLAYER_C.PL_SML_SAVE();
    }

    public void KEIRYOU_OFF()
    {
        PLAYER_C.KEIRYOU = 0;
        GSD.SETTINGWND.transform.FindChild("KEIRYOU_ON").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
        GSD.SETTINGWND.transform.FindChild("KEIRYOU_OFF").GetComponent<Image>().color = GSD.ColorGet("#525252FF");
        PLAYER_C.PL_SML_SAVE();
    }

    public void SAVES(int val)
    {
        // A value of 1 takes the BGM path, and any other value, including 0, takes the SE path.
        if (val == 1)
        {
            // F1 shows one decimal, so 0.7 displays as "0.7". Float drift from repeated 0.1 steps
            // is hidden by this rounding.
            GSD.SETTINGWND.transform.FindChild("BGMVALUE").GetComponent<Text>().text = PLAYER_C.BGM_V.ToString("F1");
            GSD.BGM_SET(PLAYER_C.BGM_V);
        }else
        {
            GSD.SETTINGWND.transform.FindChild("SEVALUE").GetComponent<Text>().text = PLAYER_C.SE_V.ToString("F1");
            GSD.SE_SET(PLAYER_C.SE_V);
        }

        PLAYER_C.PL_SML_SAVE();
    }
}
