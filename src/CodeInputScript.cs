/*
 * Handles entry of bonus codes. Each code button stores its CodeNO in GSD.CodeElem and opens a
 * shared input window, and SubmitBtn then checks the entered text. Code 0 is compared locally with
 * GSD.TCODE, while any other code is sent to a server by ClearIE, which grants rewards when the
 * reply contains OK. Each reward is paid at most once, guarded by STORE_F or OIHR_F, and the
 * player is saved afterwards.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using WWWSystemNS;
using CodeStage.AntiCheat.ObscuredTypes;

public class CodeInputScript : MonoBehaviour {

	public int CodeNO;

	public void CodeBtnClick(){
		GSD.CodeElem = CodeNO;
		GSD.CODEWND.SetActive (true);
	}

	/// <summary>
	/// 入力コード送信
	/// </summary>
	public void SubmitBtn(){
		string istr = GSD.CODEWND.transform.FindChild ("PInputField/Text").GetComponent<Text> ().text;
		// When ITEM_INV_CHECK(1, 5) fails, the press is ignored without any message.
		if (GSD.ITEM_INV_CHECK (1, 5) == false) {
		
			return;
		}

		if (GSD.CodeElem == 0) {
			if (PLAYER_C.STORE_F == 1) {
				GSD.COGL_SCRIPT.InstantText ("既に取得済みです。");
			} else {
				// A wrong local code gives no message and leaves the window open.
				if (istr == GSD.TCODE) {
					GSD.ITEM_INV_ADD ("1004", 60);
					GSD.ITEM_INV_ADD ("0018", 50);
					PLAYER_C.PL_ORBK = (int)PLAYER_C.PL_ORBK + 500;
					
					PLAYER_C.STORE_F = 1;
					PLAYER_C.PL_SML_SAVE ();
					PLAYER_C.PL_SAVE ();
					GSD.COGL_SCRIPT.IWindowShow ("特典としてグロウストーン60個,\n冒険者の記録50個,オーブ500個を手に入れました。", true);

					GSD.CODEWND.SetActive (false);
				}
			}
		} else {
			if (PLAYER_C.OIHR_F == 1) {
				GSD.COGL_SCRIPT.InstantText ("既に取得済みです。");
			} else {
				StartCoroutine (ClearIE (istr));
			}
		}

	}
	public void CloseBtn(){
		GSD.CODEWND.SetActive (false);
	}


	/// <summary>
	/// クリアコードの送信結果を返す
	/// </summary>
	/// <param name="istr">input string</param>
	public IEnumerator ClearIE(string istr){
		string URL = GSD.CLEARURL + istr.ToString ();
		WWW www = new WWW (URL);
		
		yield return www;
		
		// A second press that was sent before the first reply came in pays nothing again.
		if (PLAYER_C.OIHR_F == 1) yield break;
		string retstr = www.text;
		// OK is checked before NG, so a reply holding both counts as success; any other reply is
		// shown as a connection failure.
		if (retstr.IndexOf ("OK") > -1) {
			PLAYER_C.PL_LEGACY = (int)PLAYER_C.PL_LEGACY + 2000;
			PLAYER_C.PL_LEGACY_ALL = (int)PLAYER_C.PL_LEGACY_ALL + 2000;
			PLAYER_C.PL_ORBK = (int)PLAYER_C.PL_ORBK + 500;

			GSD.ITEM_EQ_INV_ADD ("0320", 10, 17, 50, 18, 50, 5, 100, 2, false, false,3,0);
			GSD.COGL_SCRIPT.IWindowShow ("クリアコードにより、オーブ500個・レガシーストーン2000個・記憶の五線譜+10[レジェンド]を獲得しました。", true);
			PLAYER_C.OIHR_F = 1;
			PLAYER_C.PL_SML_SAVE ();
			PLAYER_C.PL_SAVE ();
			GSD.CODEWND.SetActive (false);
		} else if (retstr.IndexOf ("NG") > -1) {
			GSD.COGL_SCRIPT.InstantText ("コードに誤りがあります。");

		} else {
			GSD.COGL_SCRIPT.InstantText ("通信失敗");
		}
		www = null;
	}
}
