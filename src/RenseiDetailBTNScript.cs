/*
 * Hides every tips entry, then shows only the RenseiTextArray entry whose index (1 to 4) equals
 * GSD.RENSEI_FLG_GL, leaving index 0 untouched, and opens the big text window.
 */
using UnityEngine;

public class RenseiDetailBTNScript : MonoBehaviour {

    public void DetailShow() {
        for(int i=0;i<GSD.TipsTextList.Count;i++){
            GSD.TipsTextList[i].localScale = new Vector2(0,0);
        }
        for(int i = 1;i < 5;i++) {
            if(GSD.RENSEI_FLG_GL == i) {
                GSD.RenseiTextArray[i].localScale = new Vector2(1, 1);
            } else {
                GSD.RenseiTextArray[i].localScale = new Vector2(0, 0);
            }
        }
        GSD.COGL.GetComponent<BigWindowTextScript>().WindowShow();
    }

}
