/*
 * Opens the shared big window with a short punch-scale bounce, and hides it again when closed.
 */
using UnityEngine;

//進化の儀式ボタンを押して、"いいえ"を押すと閉じる処理
public class BigWindowTextScript : MonoBehaviour {


	public void WindowShow(){
		GSD.BigWND_GL.SetActive(true);
		iTween.PunchScale(GSD.BigWND_GL,iTween.Hash("x",0.32f,"y",0.32f,"delay",0.0f,"time",0.4f));
	}

	public void WindowClose(){
		GSD.BigWND_GL.SetActive(false);
	}
}
