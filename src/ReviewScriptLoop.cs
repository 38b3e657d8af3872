/*
 * Once GSD.SETUP_FLG is set, waits 45 seconds, then shows the review icon if ACT_FLG is 0, at
 * least 5 games have been played and PL_RFLG is 0; otherwise it destroys its own object.
 */
using UnityEngine;

public class ReviewScriptLoop : MonoBehaviour {
    float Times = 45.0f;

    void Update() {
        if(GSD.SETUP_FLG){
            Times -= Time.deltaTime;
            if(Times < 0.0f) {
                if(GSD.ACT_FLG == 0 && PLAYER_C.PL_GAMES_COUNTER >= 5 && PLAYER_C.PL_RFLG == 0) {
                    // Setting ACT_FLG to 1 makes the next 45-second expiry fail the check, so the
                    // object destroys itself then.
                    GSD.ACT_FLG = 1;
                    Times = 45.0f;
                    GSD.REVIEW_ICON.SetActive(true);
                } else {
                    Destroy(gameObject);
                }
            }
        }
    }
}
