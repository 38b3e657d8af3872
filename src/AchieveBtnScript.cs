/*
 * Shows the player's lifetime records. The click handler calls GSD.MENUWNDSCALER(2) and then fills
 * the window. ZissekiSet writes each PLAYER_C counter into a Text component found by object name.
 */
using UnityEngine;
using System; // DateTimeを使うのに必要
using System.Collections.Generic; // Listを使うのに必要
using UnityEngine.SceneManagement;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.UI;

public class AchieveBtnScript : MonoBehaviour {


    public void ACBTN_CLICK()
    {
        GSD.MENUWNDSCALER(2);

        ZissekiSet();
    }

    public void ZissekiSet()
    {
        // PL_TIME is treated as whole seconds, because the long casts drop any fraction. For
        // example, 3725 gives 1 hour, 62 % 60 = 2 minutes and 5 seconds, shown as "01 時間 02 分 05
        // 秒". Hours are not wrapped, so 100 hours prints as "100".
        GameObject.Find("l01_V").GetComponent<Text>().text = ((long)PLAYER_C.PL_TIME / 60 / 60).ToString("00") + " 時間 " + ((long)PLAYER_C.PL_TIME / 60 % 60).ToString("00") + " 分 " + ((long)PLAYER_C.PL_TIME % 60).ToString("00") + " 秒";
        // GameObject.Find returns null for a name it cannot find, so a missing label object throws
        // here.
        GameObject.Find("l02_V").GetComponent<Text>().text = PLAYER_C.PL_MOB_COUNTER.ToString();
        GameObject.Find("l03_V").GetComponent<Text>().text = PLAYER_C.PL_SCLEAR.ToString();
        GameObject.Find("l04_V").GetComponent<Text>().text = PLAYER_C.PL_EXP_ALL.ToString();
        GameObject.Find("l05_V").GetComponent<Text>().text = PLAYER_C.PL_GOLD_ALL.ToString();
        GameObject.Find("l06_V").GetComponent<Text>().text = PLAYER_C.PL_MATERIAL.ToString();
        GameObject.Find("l07_V").GetComponent<Text>().text = PLAYER_C.PL_RC.ToString();
        GameObject.Find("l08_V").GetComponent<Text>().text = PLAYER_C.PL_STRONG_COUNTER.ToString();
        GameObject.Find("l09_V").GetComponent<Text>().text = PLAYER_C.PL_DR_COUNTER.ToString();
        GameObject.Find("l10_V").GetComponent<Text>().text = PLAYER_C.PL_EQGET_COUNTER.ToString();
        GameObject.Find("l11_V").GetComponent<Text>().text = PLAYER_C.PL_ART_COUNTER.ToString();
        GameObject.Find("l12_V").GetComponent<Text>().text = PLAYER_C.PL_GAMES_COUNTER.ToString();
        GameObject.Find("l13_V").GetComponent<Text>().text = PLAYER_C.PL_MONSTER_Z.ToString();
        GameObject.Find("l15_V").GetComponent<Text>().text = PLAYER_C.PL_LEGACY_ALL.ToString();
    }
}
