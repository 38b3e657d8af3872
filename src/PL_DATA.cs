/*
 * Saves the five base stats held in BSLIST_GL at indexes 0 to 4 as strings under their own
 * PlayerPrefs keys, and loads them back as integers.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

//プレイヤーの能力値を保存、ロード
public static class PL_DATA{
	public static void PLAYER_BS_SAVE(){
		//データ消去後はセーブしない
		if (!GSD.END_FLG) {
			PlayerPrefs.SetString ("PLSTR", GSD.BSLIST_GL [0].VALUE.ToString ());
			PlayerPrefs.SetString ("PLINT", GSD.BSLIST_GL [1].VALUE.ToString ());
			PlayerPrefs.SetString ("PLVIT", GSD.BSLIST_GL [2].VALUE.ToString ());
			PlayerPrefs.SetString ("PLDEX", GSD.BSLIST_GL [3].VALUE.ToString ());
			PlayerPrefs.SetString ("PLLUK", GSD.BSLIST_GL [4].VALUE.ToString ());
			// PlayerPrefs.Save writes all five keys to storage together.
			PlayerPrefs.Save ();
		}

	}
	public static void PLAYER_BS_LOAD(){
		//basestatus
		string pldata = string.Empty;
		pldata = PlayerPrefs.GetString ("PLSTR");
		// A missing or empty key loads as 1; a stored string that is not a number makes int.Parse
		// throw.
		if (pldata == string.Empty) {
			pldata = "1";
		}
		GSD.BSLIST_GL [0].VALUE = int.Parse (pldata);
		pldata = PlayerPrefs.GetString ("PLINT");
		if (pldata == string.Empty) {
			pldata = "1";
		}
		GSD.BSLIST_GL [1].VALUE = int.Parse (pldata);
		pldata = PlayerPrefs.GetString ("PLVIT");
		if (pldata == string.Empty) {
			pldata = "1";
		}
		GSD.BSLIST_GL [2].VALUE = int.Parse (pldata);
		pldata = PlayerPrefs.GetString ("PLDEX");
		if (pldata == string.Empty) {
			pldata = "1";
		}
		GSD.BSLIST_GL [3].VALUE = int.Parse (pldata);
		pldata = PlayerPrefs.GetString ("PLLUK");
		if (pldata == string.Empty) {
			pldata = "1";
		}
		GSD.BSLIST_GL [4].VALUE = int.Parse (pldata);


	}
}
