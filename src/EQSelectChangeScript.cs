/*
 * Switches the equipment tab to EQNO and stores it in GSD.EQ_ELEM_GL. It then rebuilds the list,
 * shows the item count against PL_EQINVSIZE and scrolls the list back. It also clears the
 * selection state: option numbers, speed text, both scroll counts and the lock trigger. When a
 * window flag is set, it restores that window's buttons as well.
 */
using UnityEngine;
using UnityEngine.UI;

public class EQSelectChangeScript : MonoBehaviour {

	public int EQNO;

	public void EQBTNCLICK() {

		GSD.EQ_ELEM_GL = EQNO;

		GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().SETEQUIPINV (GSD.EQ_ELEM_GL);

		GameObject.Find ("NOWBAGSIZE").GetComponent<Text> ().text = GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL].Count.ToString () + " / " + PLAYER_C.PL_EQINVSIZE.ToString ();


		GameObject.Find ("EQITEMPANEL/ScrollView/Viewport/Content").GetComponent<RectTransform> ().anchoredPosition = new Vector2 (21f,0f);

		GSD.EQIconOFF ();

		GSD.OP_NO_ARRAY_GL [0] = 0;
		GSD.OP_NO_ARRAY_GL [1] = 0;
		GSD.OP_NO_ARRAY_GL [2] = 0;

		GSD.SPDV_TEXT.text = "-";

		GSD.GuardScroll = 0;
		GSD.UpScroll = 0;

		GSD.COGL_SCRIPT.RANKUP_SET ();

		GSD.EQ_ELEM_STRINGCHANGE ();

		GSD.kirikaeAudio.Play ();

		GSD.LockTrigger.localScale = new Vector2 (0f, 0f);

		// Flag 1 shows KYOUKANOBTN_TR again. Flag 2 shows RENSEINOBTN_TR, sets RENSEI_SELECT_OPNO
		// to -1 and hides its three markers, and when RENSEI_FLG_GL is 3 it swaps RANKUPGROUP back
		// for RU_RENSEINOBTN.
		if(GSD.WINDOW_FLG_GL > 0) {

			if(GSD.WINDOW_FLG_GL == 1) {
				
				GSD.KYOUKANOBTN_TR.localScale = new Vector2 (1f, 1f);

			}

			if(GSD.WINDOW_FLG_GL == 2) {

				GSD.RENSEINOBTN_TR.localScale = new Vector2 (1f, 1f);

				GSD.RENSEI_SCALE (0f);

				GSD.RENSEI_SELECT_OPNO = -1;

				GSD.RENSEI_SELECT_BTMIMG_ARRAY [0].localScale = new Vector2 (0f, 0f);
				GSD.RENSEI_SELECT_BTMIMG_ARRAY [1].localScale = new Vector2 (0f, 0f);
				GSD.RENSEI_SELECT_BTMIMG_ARRAY [2].localScale = new Vector2 (0f, 0f);

				if (GSD.RENSEI_FLG_GL == 3) {

					GameObject.Find ("RU_RENSEINOBTN").transform.localScale = new Vector2 (1f, 1f);
					GameObject.Find ("RANKUPGROUP").transform.localScale = new Vector2 (0f, 0f);
				}
			}
		}

	}

}
