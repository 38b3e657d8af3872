/*
 * Drives the equipment rank-up window; the selected item is always
 * E_INV_LIST_LIST_GL[EQ_ELEM_GL][INVNO_GL]. The plus and minus buttons adjust the shared
 * GSD.UpScroll (0 to 10) and GSD.GuardScroll (0 or 1), each followed by RANKUP_SET. EQPWindow
 * shows the success chance, and EQPOKFUNC rolls it, applies the outcome, consumes items, saves and
 * refreshes. EQPRESULT fills the result window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class EQRankupScript : MonoBehaviour {
	
	public void UpPushPlus () {

		// The owned count of 1011 must exceed the current setting, so with 3 owned the setting can
		// reach 3 at most; the cap of 10 applies on top of that.
		if(GSD.OTHERITEM_COUNT_CHECK ("1011") > GSD.UpScroll) {

			if(GSD.UpScroll < 10) {

				GSD.UpScroll++;

				GSD.COGL_SCRIPT.RANKUP_SET ();

			} else {

				GSD.COGL_SCRIPT.InstantText ("祝福の巻物は1度の錬成で10個までしか使えません。");

			}

		} else {
		}

	}

	public void UpPushMinus () {

		if(GSD.UpScroll > 0) {

			GSD.UpScroll--;

			GSD.COGL_SCRIPT.RANKUP_SET ();

		} else {

		}

	}

	public void GuardPushPlus () {

		if(GSD.OTHERITEM_COUNT_CHECK ("1010") > 0 ) {

			if(GSD.GuardScroll == 0) {

				GSD.GuardScroll++;

				GSD.COGL_SCRIPT.RANKUP_SET ();

			} else {
				GSD.COGL_SCRIPT.InstantText ("保護の巻物は1つしかセットできません。");
			}

		} else {
		}

	}

	public void GuardPushMinus () {

		if(GSD.GuardScroll > 0) {

			GSD.GuardScroll--;

			GSD.COGL_SCRIPT.RANKUP_SET ();

		} else {

		}

	}

	public void EQPWindow() {

		if(GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].EQRANK >= 2) {

			GSD.COGL_SCRIPT.InstantText("既にレジェンドになっています。");
			return;

		}

		if(GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].EQFLG == false) {

			string EQP_LABEL_SUCCESS = "成功確率：";
			string EQP_LABEL_ERROR = "失敗確率：";
			float EQP_WINDOW_SUCCESS_RATIO = 0;
			float EQP_WINDOW_ERROR_RATIO = 0;

			GSD.EQPWindow.SetActive (true);

			// Each blessing scroll adds 5 points. If EQP_BASE were 40, three scrolls would show
			// 55％ success and 45％ failure.
			EQP_WINDOW_SUCCESS_RATIO = GSD.EQP_BASE + (5 * GSD.UpScroll);

			GameObject.Find ("EQPTextGroup/EQPSuccess").GetComponent<Text> ().text = EQP_LABEL_SUCCESS + EQP_WINDOW_SUCCESS_RATIO.ToString() + "％";

			EQP_WINDOW_ERROR_RATIO = 100 - EQP_WINDOW_SUCCESS_RATIO;

			GameObject.Find ("EQPTextGroup/EQPFaild").GetComponent<Text> ().text = EQP_LABEL_ERROR + EQP_WINDOW_ERROR_RATIO.ToString() + "％";

			// The destruction warning is hidden while a guard scroll is set, because a failed
			// attempt then keeps the item.
			if(GSD.GuardScroll > 0) {

				GameObject.Find ("EQPFaildLabel").transform.localScale = new Vector2 (0, 0);

			} else {

				GameObject.Find ("EQPFaildLabel").transform.localScale = new Vector2 (1, 1);

			}
		} else {

			GSD.COGL_SCRIPT.InstantText ("現在装備中のアイテムは選択出来ません。");

		}

	}

	//************強化実行

	public void EQPOKFUNC () {

		// Uses the same chance formula as EQPWindow against a roll from 0 to 100; a chance of 100
		// or more always succeeds.
		float EQP_SUCCESVALUE = GSD.EQP_BASE + (5 * GSD.UpScroll);
		float RND = UnityEngine.Random.Range (0f, 100f);

		// The name and rank label are captured before the roll, so the result window shows the
		// item as it was, even when it is destroyed.
		string itemn = GSD.ITEMDIC [GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [GSD.INVNO_GL].ID].ITEM_NAME;

		if(GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].PLUSVALUE > 0) {
			itemn += "+" + GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].PLUSVALUE.ToString();
		}

		switch(GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].EQRANK) {

		case 0:

				itemn += " [ノーマル]";

				break;

			case 1:

				itemn += " [レア]";

				break;

			case 2:

				itemn += " [レジェンド]";

				break;

		}

		if(EQP_SUCCESVALUE >= RND) {

			//*************成功

			GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].EQRANK++;

			EQPRESULT (1, itemn);

			GSD.renseiaudio.Play ();

			GameObject EQP_effect;


			EQP_effect = Instantiate(GSD.rEFFECTAnimOBJ, new Vector2(gameObject.transform.position.x,gameObject.transform.position.y + 100f), Quaternion.identity) as GameObject;
			if (EQP_effect != null) {
				EQP_effect.transform.SetParent (GSD.CANVAS_GL.transform);
			}

		} else {

			// With a guard scroll, a failed item is left unchanged; without one, ITEM_DELETE is
			// called with its ID and the result is reported as destroyed.
			if(GSD.GuardScroll > 0) {
				
				EQPRESULT (2, itemn);

			} else {

				GSD.ITEM_DELETE (1, GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [GSD.INVNO_GL].ID, 1);

				GSD.garasuAudio.GetComponent<ClipPlayScript>().acPlay();

				//*************失敗

				EQPRESULT (0, itemn);

			}

		}

		//************失敗成功共通

		GSD.ITEM_DELETE (2, "1006", 1);

		// Whatever the outcome, one 1006 is consumed above, plus the guard scroll and every
		// blessing scroll that was set.
		if(GSD.GuardScroll > 0) {

			GSD.ITEM_DELETE (2, "1010", 1);

		}

		if(GSD.UpScroll > 0) {

			GSD.ITEM_DELETE (2, "1011", GSD.UpScroll);

		}

		INVITEM_SAVE.INVSAVE (0);
		INVITEM_SAVE.INVSAVE (1);
		INVITEM_SAVE.INVSAVE (2);

		GSD.MATSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1006").ToString ();

		GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETOTHERINV();

		// Re-clicking the current tab rebuilds the list and, through EQBTNCLICK, also resets
		// UpScroll and GuardScroll to 0.
		GameObject.Find("EQ" + GSD.EQ_ELEM_GL.ToString()).GetComponent<EQSelectChangeScript>().EQBTNCLICK();

		EQPNGFUNC ();

	}

	public void EQPNGFUNC () {

		GSD.EQPWindow.SetActive (false);

	}

	public void EQPCLOSE () {

		GSD.EQPRESULTWindow.SetActive (false);

	}

	//強化終了ウィンドウ

	public void EQPRESULT (int okng, string itemname) {
		GSD.EQPRESULTWindow.SetActive (true);

		if(okng == 0) {
			GameObject.Find ("EQPNAMEText").GetComponent<Text> ().text = "[消滅したアイテム]\n" + itemname;
		} else {
			GameObject.Find ("EQPNAMEText").GetComponent<Text> ().text = itemname;
		}

		// Result codes: 0 means destroyed and shakes the window, 1 means success, and 2 means
		// failed but protected. Code 2 first receives the destruction text and then overwrites it.
		if(okng == 0 || okng == 2) {

			GameObject.Find ("EQPRESULTText").GetComponent<Text> ().text = "強化に失敗し完全破壊されました";

			if(okng == 2) {

				GameObject.Find ("EQPRESULTText").GetComponent<Text> ().text = "強化に失敗しましたが保護されました";

			} else {

				iTween.ShakePosition(GSD.EQPRESULTWindow, iTween.Hash("y", 3.55f, "x", 3.55f, "delay",0, "time",0.5f));

			}
		}

		if(okng == 1) {

			GameObject.Find ("EQPRESULTText").GetComponent<Text> ().text = "下記のアイテムの強化に成功しました";

		}

	}
}
