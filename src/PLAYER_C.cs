/*
 * Keeps the player's lasting values in static fields and moves them to and from PlayerPrefs, one
 * string per key named after the member. PL_SML_SAVE writes the shared block through SML_WRITE
 * plus the artifact list, PL_SAVE writes that same block plus the progress values, and PL_LOAD
 * reads both groups back. Each save path does nothing while GSD.END_FLG is set and ends with
 * PlayerPrefs.Save. Loads parse with TryParse and keep the field's current value when a key is
 * missing or unreadable, so the initializers below act as first-run defaults. List data is read
 * into lists that already have their size, while pet entries are appended to GSD.PET_INV_GL.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using System.Globalization;

//プレイヤーの所持データとその保存、ロード
//一つの値を一つのキーに文字列で保存する（キー名はメンバー名）
public static class PLAYER_C {

	//----- 名前・ID (PL_NAMESAVE / PL_NAMELOAD)
	//IDが空のときはGameSetupScriptが名前入力を開く
	public static string PL_NAME = string.Empty;
	public static string PL_NAME_E = string.Empty;		//ランキング送信用にエンコードした名前
	public static string PL_ID = string.Empty;
	public static string PL_ENQ = string.Empty;		//AppCの問い合わせキー（起動毎にSDKから受け取る、保存しない）

	//----- PL_SML_SAVE と PL_SAVE の両方が保存する
	//素材（呼び出し側はintで読む）
	public static ObscuredInt PL_GRASS = 0;
	public static ObscuredInt PL_WOOD = 0;
	public static ObscuredInt PL_CLOTH = 0;
	public static ObscuredInt PL_IRON = 0;
	public static ObscuredInt PL_STONE = 0;
	public static ObscuredInt PL_SOUL = 0;
	public static ObscuredInt PL_LEGACY = 0;		//レガシーストーン
	public static ObscuredInt PL_ORBK = 0;			//オーブ
	//お店と素材の樹のレベル（各テーブルはレベルで引く、1から）
	public static ObscuredInt SHOP_KOUKANLV = 1;
	public static ObscuredInt SHOP_KYOUKALV = 1;
	public static ObscuredInt SHOP_RENSEILV = 1;
	public static ObscuredInt PL_TIMEBER = 1;
	//ペットを連れて行ける数。チュートリアルで貰う最初の1匹を連れて行けるよう1から、ショップで4まで増える
	public static ObscuredInt PL_PET_CAGE = 1;
	public static ObscuredInt PL_ART_COUNTER = 0;	//アーティファクト入手数
	public static int L100FLG = 0;		//Lv65初回ボーナス受取済みで2
	public static int STORE_F = 0;		//特典コード受取済みで1
	public static int OIHR_F = 0;		//クリアコード受取済みで1
	public static int PL_RFLG = 0;		//レビューアイコンを押したら1
	//設定
	public static int KEIRYOU = 0;		//軽量モード 1で演出なし
	public static float BGM_V = 1f;		//音量 0～1
	public static float SE_V = 1f;

	//----- PL_SAVE だけが保存する
	public static int PL_ALREADY = 0;		//セーブが存在すれば1
	public static ObscuredInt PL_LV = 1;
	public static ObscuredLong PL_EXP = 0;
	//infoScriptが最初に伝える「借金10億120ゴールド」から始まる
	public static ObscuredLong PL_GOLD = -1000000120L;
	public static ObscuredLong PL_EXP_ALL = 0;
	public static ObscuredLong PL_GOLD_ALL = 0;
	public static ObscuredLong PL_MATERIAL = 0;		//累計素材数
	public static ObscuredLong PL_LEGACY_ALL = 0;
	public static ObscuredLong PL_TIME = 0;			//プレイ時間（秒）
	public static ObscuredInt PL_MATERIAL_POINT = 0;	//素材の樹のエネルギー
	//現在HP/TP。ContinueObject.Startが読み込み後に補正し、最大値まで回復させる
	public static ObscuredInt PL_NOW_HP = 0;
	public static ObscuredInt PL_NOW_TP = 0;
	public static ObscuredInt PL_STATUSPOINT = 0;
	public static ObscuredInt PL_SKILLPOINT = 0;
	public static ObscuredInt PL_STATUSSEED = 0;		//シードで得たポイント（世代交代後も残る）
	public static ObscuredInt PL_SKILLSEED = 0;
	public static ObscuredInt PL_AR_STATUSPOINT = 0;	//この世代で割り振ったポイント
	public static ObscuredInt PL_AR_SKILLPOINT = 0;
	public static ObscuredInt PL_RC = 0;			//世代交代回数
	public static ObscuredInt PL_EQINVSIZE = 10;		//装備カバンの大きさ（PL_INV_E_MAXまで）
	public static ObscuredFloat PL_ADDPOP = 0f;		//出現間隔の短縮（秒）
	public static int PL_EQAUTO_GET = 0;			//装備自動収集 1でON
	public static ObscuredInt PL_EXPUP_S = 0;		//EXPアップ残り秒
	public static ObscuredInt AUTOHEAL = 0;			//破壊の妙薬の残り回数
	public static ObscuredInt PL_GAMES_COUNTER = 0;	//起動回数
	public static ObscuredInt PL_MOB_COUNTER = 0;
	public static ObscuredInt PL_SCLEAR = 0;
	public static ObscuredInt PL_ACC_STAGE = 0;		//この世代で解放したステージ数
	public static ObscuredInt PL_STRONG_COUNTER = 0;
	public static ObscuredInt PL_DR_COUNTER = 0;
	public static ObscuredInt PL_EQGET_COUNTER = 0;

	//----- PL_DSAVE / PL_DLOAD
	//パッシーの日（曜日）。-1はまだ一度も来ていない日
	public static int PL_D = -1;

	//----- 保存しない（どこからも変更されない値）
	//消費・その他カバンの大きさ。全消費アイテム(32種)も全その他アイテム(20種)も入る40
	public static int PL_INVSIZE = 40;
	//装備カバンの最大。L_KABAN_TABLEは大きさ10から引き、50(添字40)が-1で終わる
	public static int PL_INV_E_MAX = 50;
	//自然回復の間隔（秒）。AUTOHEAL_SCRIPTの最初の間隔と同じ5秒
	public static float PL_HP_AUTOT = 5f;
	public static float PL_TP_AUTOT = 5f;
	public static int PL_ERDM = 0;			//広告削除（1で広告なし、動画を見ずに報酬）
	public static int PL_SYOUGOU = 0;		//称号（設定する処理が無いので0）
	public static int PL_MONSTER_Z = 0;		//モンスター図鑑数（設定する処理が無いので0）

	//セーブが存在するか
	public static bool PL_AR_LOAD(){
		// A missing or non-numeric key gives the fallback 0, so only a stored value above zero
		// counts as a save; on false, PL_ALREADY is left as it was.
		int v = LI ("PL_ALREADY", 0);
		if (v > 0) {
			PL_ALREADY = v;
			return true;
		}
		return false;
	}

	//小さな保存：設定、フラグ、レベル、素材とアーティファクト
	public static void PL_SML_SAVE(){
		//データ消去後はセーブしない
		if (!GSD.END_FLG) {
			// The shared block goes first, then the artifact list; nothing reaches storage until
			// the PlayerPrefs.Save call below.
			SML_WRITE ();
			// JOIN gives an empty string for an empty list, which ARTIFACT_LOAD's READ treats as
			// "nothing stored".
			PlayerPrefs.SetString ("ARTIFACT_LIST", JOIN (GSD.ARTIFACT_LIST));
			PlayerPrefs.Save ();
		}
	}

	//全体の保存（アーティファクト一覧はPL_SML_SAVEが保存する）
	//初回起動ではリストが作られる前に呼ばれるので、リストは扱わない
	public static void PL_SAVE(){
		if (!GSD.END_FLG) {
			// This writes the same shared block as PL_SML_SAVE but not ARTIFACT_LIST, so artifacts
			// are only stored by PL_SML_SAVE.
			SML_WRITE ();
			// PL_AR_LOAD treats a stored value above 0 as an existing save, so this value decides
			// whether the next start loads.
			PlayerPrefs.SetString ("PL_ALREADY", PL_ALREADY.ToString ());
			// The obscured fields are cast to their plain type before ToString, so the stored text
			// is the bare number that LI and LL parse back.
			PlayerPrefs.SetString ("PL_LV", ((int)PL_LV).ToString ());
			PlayerPrefs.SetString ("PL_EXP", ((long)PL_EXP).ToString ());
			PlayerPrefs.SetString ("PL_GOLD", ((long)PL_GOLD).ToString ());
			PlayerPrefs.SetString ("PL_EXP_ALL", ((long)PL_EXP_ALL).ToString ());
			PlayerPrefs.SetString ("PL_GOLD_ALL", ((long)PL_GOLD_ALL).ToString ());
			PlayerPrefs.SetString ("PL_MATERIAL", ((long)PL_MATERIAL).ToString ());
			PlayerPrefs.SetString ("PL_LEGACY_ALL", ((long)PL_LEGACY_ALL).ToString ());
			PlayerPrefs.SetString ("PL_TIME", ((long)PL_TIME).ToString ());
			PlayerPrefs.SetString ("PL_MATERIAL_POINT", ((int)PL_MATERIAL_POINT).ToString ());
			PlayerPrefs.SetString ("PL_NOW_HP", ((int)PL_NOW_HP).ToString ());
			PlayerPrefs.SetString ("PL_NOW_TP", ((int)PL_NOW_TP).ToString ());
			PlayerPrefs.SetString ("PL_STATUSPOINT", ((int)PL_STATUSPOINT).ToString ());
			PlayerPrefs.SetString ("PL_SKILLPOINT", ((int)PL_SKILLPOINT).ToString ());
			PlayerPrefs.SetString ("PL_STATUSSEED", ((int)PL_STATUSSEED).ToString ());
			PlayerPrefs.SetString ("PL_SKILLSEED", ((int)PL_SKILLSEED).ToString ());
			PlayerPrefs.SetString ("PL_AR_STATUSPOINT", ((int)PL_AR_STATUSPOINT).ToString ());
			PlayerPrefs.SetString ("PL_AR_SKILLPOINT", ((int)PL_AR_SKILLPOINT).ToString ());
			PlayerPrefs.SetString ("PL_RC", ((int)PL_RC).ToString ());
			PlayerPrefs.SetString ("PL_EQINVSIZE", ((int)PL_EQINVSIZE).ToString ());
			// The invariant culture makes the text always use a dot, e.g. 0.5 becomes "0.5"; LF
			// parses with the same culture, so a device locale with a decimal comma cannot break
			// the round trip.
			PlayerPrefs.SetString ("PL_ADDPOP", ((float)PL_ADDPOP).ToString (CultureInfo.InvariantCulture));
			PlayerPrefs.SetString ("PL_EQAUTO_GET", PL_EQAUTO_GET.ToString ());
			PlayerPrefs.SetString ("PL_EXPUP_S", ((int)PL_EXPUP_S).ToString ());
			PlayerPrefs.SetString ("AUTOHEAL", ((int)AUTOHEAL).ToString ());
			PlayerPrefs.SetString ("PL_GAMES_COUNTER", ((int)PL_GAMES_COUNTER).ToString ());
			PlayerPrefs.SetString ("PL_MOB_COUNTER", ((int)PL_MOB_COUNTER).ToString ());
			PlayerPrefs.SetString ("PL_SCLEAR", ((int)PL_SCLEAR).ToString ());
			PlayerPrefs.SetString ("PL_ACC_STAGE", ((int)PL_ACC_STAGE).ToString ());
			PlayerPrefs.SetString ("PL_STRONG_COUNTER", ((int)PL_STRONG_COUNTER).ToString ());
			PlayerPrefs.SetString ("PL_DR_COUNTER", ((int)PL_DR_COUNTER).ToString ());
			PlayerPrefs.SetString ("PL_EQGET_COUNTER", ((int)PL_EQGET_COUNTER).ToString ());
			PlayerPrefs.Save ();
		}
	}

	//PL_SML_SAVEとPL_SAVEが共通で書く値
	private static void SML_WRITE(){
		PlayerPrefs.SetString ("PL_GRASS", ((int)PL_GRASS).ToString ());
		PlayerPrefs.SetString ("PL_WOOD", ((int)PL_WOOD).ToString ());
		PlayerPrefs.SetString ("PL_CLOTH", ((int)PL_CLOTH).ToString ());
		PlayerPrefs.SetString ("PL_IRON", ((int)PL_IRON).ToString ());
		PlayerPrefs.SetString ("PL_STONE", ((int)PL_STONE).ToString ());
		PlayerPrefs.SetString ("PL_SOUL", ((int)PL_SOUL).ToString ());
		PlayerPrefs.SetString ("PL_LEGACY", ((int)PL_LEGACY).ToString ());
		PlayerPrefs.SetString ("PL_ORBK", ((int)PL_ORBK).ToString ());
		PlayerPrefs.SetString ("SHOP_KOUKANLV", ((int)SHOP_KOUKANLV).ToString ());
		PlayerPrefs.SetString ("SHOP_KYOUKALV", ((int)SHOP_KYOUKALV).ToString ());
		PlayerPrefs.SetString ("SHOP_RENSEILV", ((int)SHOP_RENSEILV).ToString ());
		PlayerPrefs.SetString ("PL_TIMEBER", ((int)PL_TIMEBER).ToString ());
		PlayerPrefs.SetString ("PL_PET_CAGE", ((int)PL_PET_CAGE).ToString ());
		PlayerPrefs.SetString ("PL_ART_COUNTER", ((int)PL_ART_COUNTER).ToString ());
		PlayerPrefs.SetString ("L100FLG", L100FLG.ToString ());
		PlayerPrefs.SetString ("STORE_F", STORE_F.ToString ());
		PlayerPrefs.SetString ("OIHR_F", OIHR_F.ToString ());
		PlayerPrefs.SetString ("PL_RFLG", PL_RFLG.ToString ());
		PlayerPrefs.SetString ("KEIRYOU", KEIRYOU.ToString ());
		// Same invariant-culture pairing with LF as for PL_ADDPOP, so a volume of 0.75 is stored
		// as "0.75" and read back as 0.75.
		PlayerPrefs.SetString ("BGM_V", BGM_V.ToString (CultureInfo.InvariantCulture));
		PlayerPrefs.SetString ("SE_V", SE_V.ToString (CultureInfo.InvariantCulture));
	}

	//PL_SAVEとPL_SML_SAVEが書いた値を読み込む。キーが無ければ今の値（初期値）のまま
	public static void PL_LOAD(){
		// Each field is passed to LI as its own fallback and assigned back; the obscured values
		// convert to and from int implicitly for this.
		PL_GRASS = LI ("PL_GRASS", PL_GRASS);
		PL_WOOD = LI ("PL_WOOD", PL_WOOD);
		PL_CLOTH = LI ("PL_CLOTH", PL_CLOTH);
		PL_IRON = LI ("PL_IRON", PL_IRON);
		PL_STONE = LI ("PL_STONE", PL_STONE);
		PL_SOUL = LI ("PL_SOUL", PL_SOUL);
		PL_LEGACY = LI ("PL_LEGACY", PL_LEGACY);
		PL_ORBK = LI ("PL_ORBK", PL_ORBK);
		SHOP_KOUKANLV = LI ("SHOP_KOUKANLV", SHOP_KOUKANLV);
		SHOP_KYOUKALV = LI ("SHOP_KYOUKALV", SHOP_KYOUKALV);
		SHOP_RENSEILV = LI ("SHOP_RENSEILV", SHOP_RENSEILV);
		PL_TIMEBER = LI ("PL_TIMEBER", PL_TIMEBER);
		PL_PET_CAGE = LI ("PL_PET_CAGE", PL_PET_CAGE);
		PL_ART_COUNTER = LI ("PL_ART_COUNTER", PL_ART_COUNTER);
		L100FLG = LI ("L100FLG", L100FLG);
		STORE_F = LI ("STORE_F", STORE_F);
		OIHR_F = LI ("OIHR_F", OIHR_F);
		PL_RFLG = LI ("PL_RFLG", PL_RFLG);
		KEIRYOU = LI ("KEIRYOU", KEIRYOU);
		BGM_V = LF ("BGM_V", BGM_V);
		SE_V = LF ("SE_V", SE_V);

		// These keys are written only by PL_SAVE; if only PL_SML_SAVE has run, they are absent and
		// the fields keep their initial values.
		PL_ALREADY = LI ("PL_ALREADY", PL_ALREADY);
		PL_LV = LI ("PL_LV", PL_LV);
		PL_EXP = LL ("PL_EXP", PL_EXP);
		PL_GOLD = LL ("PL_GOLD", PL_GOLD);
		PL_EXP_ALL = LL ("PL_EXP_ALL", PL_EXP_ALL);
		PL_GOLD_ALL = LL ("PL_GOLD_ALL", PL_GOLD_ALL);
		PL_MATERIAL = LL ("PL_MATERIAL", PL_MATERIAL);
		PL_LEGACY_ALL = LL ("PL_LEGACY_ALL", PL_LEGACY_ALL);
		PL_TIME = LL ("PL_TIME", PL_TIME);
		PL_MATERIAL_POINT = LI ("PL_MATERIAL_POINT", PL_MATERIAL_POINT);
		PL_NOW_HP = LI ("PL_NOW_HP", PL_NOW_HP);
		PL_NOW_TP = LI ("PL_NOW_TP", PL_NOW_TP);
		PL_STATUSPOINT = LI ("PL_STATUSPOINT", PL_STATUSPOINT);
		PL_SKILLPOINT = LI ("PL_SKILLPOINT", PL_SKILLPOINT);
		PL_STATUSSEED = LI ("PL_STATUSSEED", PL_STATUSSEED);
		PL_SKILLSEED = LI ("PL_SKILLSEED", PL_SKILLSEED);
		PL_AR_STATUSPOINT = LI ("PL_AR_STATUSPOINT", PL_AR_STATUSPOINT);
		PL_AR_SKILLPOINT = LI ("PL_AR_SKILLPOINT", PL_AR_SKILLPOINT);
		PL_RC = LI ("PL_RC", PL_RC);
		PL_EQINVSIZE = LI ("PL_EQINVSIZE", PL_EQINVSIZE);
		// The fallback works the same way for the float: an empty or unreadable string keeps the
		// current PL_ADDPOP.
		PL_ADDPOP = LF ("PL_ADDPOP", PL_ADDPOP);
		PL_EQAUTO_GET = LI ("PL_EQAUTO_GET", PL_EQAUTO_GET);
		PL_EXPUP_S = LI ("PL_EXPUP_S", PL_EXPUP_S);
		AUTOHEAL = LI ("AUTOHEAL", AUTOHEAL);
		PL_GAMES_COUNTER = LI ("PL_GAMES_COUNTER", PL_GAMES_COUNTER);
		PL_MOB_COUNTER = LI ("PL_MOB_COUNTER", PL_MOB_COUNTER);
		PL_SCLEAR = LI ("PL_SCLEAR", PL_SCLEAR);
		PL_ACC_STAGE = LI ("PL_ACC_STAGE", PL_ACC_STAGE);
		PL_STRONG_COUNTER = LI ("PL_STRONG_COUNTER", PL_STRONG_COUNTER);
		PL_DR_COUNTER = LI ("PL_DR_COUNTER", PL_DR_COUNTER);
		PL_EQGET_COUNTER = LI ("PL_EQGET_COUNTER", PL_EQGET_COUNTER);
	}

	//名前の保存、ロード
	public static void PL_NAMESAVE(){
		if (!GSD.END_FLG) {
			PlayerPrefs.SetString ("PL_NAME", PL_NAME);
			PlayerPrefs.SetString ("PL_NAME_E", PL_NAME_E);
			PlayerPrefs.SetString ("PL_ID", PL_ID);
			PlayerPrefs.Save ();
		}
	}
	/// <summary>
	/// There is no fallback here: a missing key gives an empty string, which is also the value
	/// these fields start with.
	/// </summary>
	public static void PL_NAMELOAD(){
		PL_NAME = PlayerPrefs.GetString ("PL_NAME");
		PL_NAME_E = PlayerPrefs.GetString ("PL_NAME_E");
		PL_ID = PlayerPrefs.GetString ("PL_ID");
	}

	//パッシー（商人）の日の保存、ロード
	public static void PL_DSAVE(){
		if (!GSD.END_FLG) {
			PlayerPrefs.SetString ("PL_D", PL_D.ToString ());
			PlayerPrefs.Save ();
		}
	}
	public static void PL_DLOAD(){
		// A missing key keeps -1, the "never visited" value.
		PL_D = LI ("PL_D", PL_D);
	}

	//案内フラグ（GSD.FLG_LIST）の保存、ロード
	public static void FLG_SAVE(){
		if (!GSD.END_FLG) {
			PlayerPrefs.SetString ("FLG_LIST", JOIN (GSD.FLG_LIST));
			PlayerPrefs.Save ();
		}
	}
	public static void FLG_LOAD(){
		// FLG_LIST must already have its length; stored values past its end are ignored, and
		// missing ones keep the current values.
		READ (PlayerPrefs.GetString ("FLG_LIST"), GSD.FLG_LIST);
	}

	//アーティファクトの個数（保存はPL_SML_SAVE）
	public static void ARTIFACT_LOAD(){
		READ (PlayerPrefs.GetString ("ARTIFACT_LIST"), GSD.ARTIFACT_LIST);
	}

	//ペットインベントリ "PETID,PETLV,OP1,OP1値,OP2,OP2値,連れて行くFLG" を ; で区切る
	public static void PET_INVSAVE(){
		if (!GSD.END_FLG) {
			string Result = string.Empty;
			// Each pet becomes seven comma-separated numbers, e.g. "3,5,1,10,2,20,1", and the pets
			// are joined by semicolons.
			for (int i = 0; i < GSD.PET_INV_GL.Count; i++) {
				PET_INV_C p = GSD.PET_INV_GL [i];
				Result += p.PETID + "," + p.PETLV + "," + p.PET_OP_1 + "," + p.PET_OP_1_V + ","
					+ p.PET_OP_2 + "," + p.PET_OP_2_V + "," + p.PET_SET_FLG + ";";
			}
			// This drops the trailing ';'. With no pets the stored string is empty, and
			// PET_INVLOAD returns at once for that.
			if (Result != string.Empty) {
				Result = Result.Substring (0, Result.Length - 1);
			}
			PlayerPrefs.SetString ("PET_INV_GL", Result);
			PlayerPrefs.Save ();
		}
	}
	public static void PET_INVLOAD(){
		string Load = PlayerPrefs.GetString ("PET_INV_GL");
		// Loaded entries are appended to whatever GSD.PET_INV_GL already holds; the list is not
		// cleared here.
		if (Load == string.Empty) {
			return;
		}
		string[] items = Load.Split (';');
		for (int i = 0; i < items.Length; i++) {
			string[] c = items [i].Split (',');
			int[] v = new int[7];
			// An entry with fewer than seven fields, or with any field that is not an int, is
			// skipped whole; fields past the seventh are ignored. For example, "3,5,1,10,2,20" is
			// dropped.
			bool ok = c.Length >= 7;
			for (int j = 0; ok && j < 7; j++) {
				ok = int.TryParse (c [j], out v [j]);
			}
			if (ok) {
				GSD.PET_INV_GL.Add (new PET_INV_C (v [0], v [1], v [2], v [3], v [4], v [5], v [6]));
			}
		}
	}

	//----- 文字列の読み書き
	private static int LI(string key, int now){
		int v;
		// Empty text, non-numeric text or a number outside int range all fail TryParse and return
		// the caller's current value.
		return int.TryParse (PlayerPrefs.GetString (key), out v) ? v : now;
	}
	private static long LL(string key, long now){
		long v;
		return long.TryParse (PlayerPrefs.GetString (key), out v) ? v : now;
	}
	private static float LF(string key, float now){
		float v;
		// Float style with the invariant culture matches the way SML_WRITE and PL_SAVE write
		// floats.
		return float.TryParse (PlayerPrefs.GetString (key), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : now;
	}
	//数値リストをカンマ区切りに
	private static string JOIN(List<int> list){
		// For example, [2,0,5] gives "2,0,5" and an empty list gives an empty string.
		string Result = string.Empty;
		for (int i = 0; i < list.Count; i++) {
			Result += list [i].ToString () + ",";
		}
		if (Result != string.Empty) {
			Result = Result.Substring (0, Result.Length - 1);
		}
		return Result;
	}
	//カンマ区切りを用意済みのリストへ添字ごとに読み込む（無い添字は今の値のまま）
	private static void READ(string s, List<int> list){
		// An empty string leaves every element of the list unchanged.
		if (s == string.Empty) {
			return;
		}
		string[] sp = s.Split (',');
		// The loop stops at whichever is shorter, so the text can neither grow the list nor index
		// past its end. For example, "1,x,3" read into a list of four sets only indices 0 and 2,
		// while 1 and 3 keep their values.
		for (int i = 0; i < sp.Length && i < list.Count; i++) {
			int v;
			if (int.TryParse (sp [i], out v)) {
				list [i] = v;
			}
		}
	}
}
