/*
 * When GSD.CNO_GL is 1, toggles the lock flag of the clicked item in the current equipment tab and
 * shows a message, playing a sound only when locking. It then saves the equipment inventory,
 * rebuilds the list and reopens the detail of the same slot, found by the name EITEM plus the
 * index + 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class EQLockScript : MonoBehaviour {

	string ITEMN = string.Empty;

	public void LTrigger () {

		if(GSD.CNO_GL == 1) {

			if(GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.K_ITEMCLICKNO].LOCKFLG) {

				GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.K_ITEMCLICKNO].LOCKFLG = false;
				GSD.COGL_SCRIPT.InstantText ("ロックを解除しました。");

			} else {

				GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.K_ITEMCLICKNO].LOCKFLG = true;

				GSD.COGL_SCRIPT.InstantText ("ロックしました。");

				GSD.KeysAudio.GetComponent<ClipPlayScript>().acPlay();

			}

			INVITEM_SAVE.INVSAVE (1);

			ITEMN = "EITEM" + (GSD.K_ITEMCLICKNO + 1).ToString();

			GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().SETEQUIPINV (GSD.EQ_ELEM_GL);

			GameObject.Find (ITEMN).GetComponent<InvSetTextScript> ().ShowDetailItem ();

		}

	}

}
