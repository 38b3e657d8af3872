/*
 * Checks the name typed into the entry window. If it is accepted, stores it with an encrypted copy
 * and a random player ID, shows the first guide when FLG_LIST[0] is 0, and closes the window.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;
public class EntryScript : MonoBehaviour {
    public void EntryOK() {
        string abuf = GSD.ENTRYWND.transform.FindChild ("PInputField/Text").GetComponent<Text>().text;

		if (abuf == "noname") {
			GSD.COGL_SCRIPT.InstantText ("nonameは使えません。");
		} else if (abuf.Length > 8) {
			GSD.COGL_SCRIPT.InstantText ("プレイヤー名は8文字までです。");
		} else {
			if (NameCheck (abuf)) {
				PLAYER_C.PL_NAME = abuf;

				PLAYER_C.PL_NAME_E = EncryptScript.EncStr (abuf);

				// Three Range(100, 999) draws, each from 100 to 998, give a 10-character ID such
				// as P123456789.
				PLAYER_C.PL_ID = "P" + UnityEngine.Random.Range (100, 999).ToString () + UnityEngine.Random.Range (100, 999) + UnityEngine.Random.Range (100, 999).ToString ();

				//フラグが0のときは案内ウィンドウを表示する
				if (GSD.FLG_LIST [0] == 0) {
					GSD.INFOLIST [0].SetActive (true);
				}

				GSD.ENTRYWND.SetActive (false);
			} else {
				GSD.COGL_SCRIPT.InstantText ("%や空白、カンマ等特殊な文字は使えません。");
			}
		}
	}

	public bool NameCheck(string n){
		bool ret = true;

		//エンコード、デコードで使っている記号を使わせない
		if (n.IndexOf ("%") > -1||n.IndexOf(",")>-1||n.IndexOf("'")>-1||n.IndexOf("#")>-1||n.IndexOf("$")>-1||n.IndexOf("-")>-1||
			n.IndexOf(" ")>-1||n.IndexOf("　")>-1||n==string.Empty) {
			ret = false;
		}

		return ret;
	}
}
