/*
 * Counts seconds with a one-second countdown in Update and calls RANKINSERT on the RankScript next
 * to GSD.COGL_SCRIPT once every 8800 counted seconds.
 */
using UnityEngine;

public class RankingAutoScript : MonoBehaviour {
    int seccounter = 0;
    float times = 1.0f;
    float MaxTimes = 1.0f;
    float marg = 8800f;
    void Update () {
        times -= Time.deltaTime;

        if(times <= 0f) {
            times = MaxTimes;
            seccounter++;
            if(seccounter >= marg) {
                seccounter = 0;
                GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKINSERT();
            }
        }
    }
}
