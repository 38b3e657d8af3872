/*
 * Drives the review prompt. Clicking the icon opens the window, sets PL_RFLG so the prompt is not
 * offered again, and saves. The store button grants 200 PL_ORBK, hides the window, shows RWN2 and
 * opens GSD.APPURL after 0.2 s.
 */
using UnityEngine;
using System.Collections;

public class ReviewScript : MonoBehaviour {
    bool flgs;

    public void reviewIconClick() {
        GSD.REVIEWWND.SetActive(true);
        PLAYER_C.PL_RFLG = 1;
        PLAYER_C.PL_SML_SAVE();
        GSD.REVIEW_ICON.SetActive(false);
    }

    public void ReviewStoreMove() {
        // flgs is not saved, so the 200 reward can be granted once per instance of this component.
        if(!flgs) {
            flgs = true;
            PLAYER_C.PL_ORBK += 200;
            PLAYER_C.PL_SAVE();
            GSD.REVIEWWND.transform.localScale = new Vector2(0,0);
            GSD.RWN2.SetActive(true);
            StartCoroutine(SavesIE());
        }
    }

    public IEnumerator SavesIE() {
        yield return new WaitForSeconds(0.2f);
        Application.OpenURL(GSD.APPURL);
    }

    public void RClose() {
        GSD.REVIEWWND.SetActive(false);
        GSD.RWN2.SetActive(false);
    }
}
