/*
 * Spends status points to raise one base status by CNT steps per press. Each step moves a point
 * from PL_STATUSPOINT to PL_AR_STATUSPOINT, increments GSD.BSLIST_GL[SNO], refreshes the on-screen
 * values and saves. Effects play only on the first step, and the shortage message appears at most
 * once per press.
 */
using UnityEngine;
using UnityEngine.UI;

public class StatusLvUpScript : MonoBehaviour
{
    /// <summary>
    /// Index into GSD.BSLIST_GL of the status to raise.
    /// </summary>
    public int SNO;
    public int CNT = 1;
    public void UP()
    {
        int count = 0;
        for (int i = 0; i < CNT; i++)
        {
            if (PLAYER_C.PL_STATUSPOINT >= 1)
            {
                PLAYER_C.PL_STATUSPOINT -= 1;
                PLAYER_C.PL_AR_STATUSPOINT++;
                GSD.BSLIST_GL[SNO].VALUE++;
                GameObject.Find("StatusPoint").GetComponent<Text>().text = PLAYER_C.PL_STATUSPOINT.ToString();
                GameObject.Find("ContinueOBJ").GetComponent<SET_PARAMETER_SCRIPT>().STATUS_AL_SET();
                GameObject.Find("ContinueOBJ").GetComponent<SET_PARAMETER_SCRIPT>().STATUS_VALUE_SET();
                // Saving happens on every step, so a CNT of 10 saves up to ten times.
                PLAYER_C.PL_SAVE();
                PL_DATA.PLAYER_BS_SAVE();
                if (i < 1)
                {
                    GSD.COGL_SCRIPT.PUpInstantText();
                    GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();
                    iTween.PunchScale(GameObject.Find("StatusPoint"), iTween.Hash("x", 0.32f, "y", 0.32f, "delay", 0f, "time", 0.3f));
                    iTween.PunchScale(gameObject, iTween.Hash("x", 0.32f, "y", 0.32f, "delay", 0f, "time", 0.3f));
                }
            }else
            {
                count++;
                // count tracks failed steps. With 2 points and CNT 10, steps 1 and 2 succeed, and
                // only step 3 shows the message.
                if (count <= 1)
                {
                    GSD.COGL.GetComponent<ContinueObject>().InstantText("ステータスポイントが不足しています。");
                }
            }
        }
    }
}
