/*
 * Opens the shared big window with only this object's tip visible: other texts are hidden by zero
 * scale, then the window gets a punch animation.
 */
using SQLite4Unity3d;
using UnityEngine;
using UnityEngine.UI;

public class TipsOBJScript : MonoBehaviour {


    public int TipsNO;


	public void TipsClick()
    {
        GSD.BigWND_GL.SetActive(true);
        // Starting at 1 leaves element 0 of RenseiTextArray at its current scale.
        for(int i = 1; i < GSD.RenseiTextArray.Length; i++)
        {
            GSD.RenseiTextArray[i].transform.localScale = new Vector2(0,0);
        }
        for(int i = 0; i < GSD.TipsTextList.Count; i++)
        {
            GSD.TipsTextList[i].localScale = new Vector2(0,0);
        }
        // TipsNO is 1-based, so TipsNO 1 shows TipsTextList[0].
        GSD.TipsTextList[TipsNO -1].localScale = new Vector2(1,1);
        iTween.PunchScale(GSD.BigWND_GL, iTween.Hash("x", 0.32f, "y", 0.32f, "delay", 0.0f, "time", 0.4f));
    }
}
