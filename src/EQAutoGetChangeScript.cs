/*
 * Switches the equipment auto-get mode to elem and saves the player in every case. Mode 1 is
 * accepted only if at least one pet in GSD.PET_INV_GL has PET_SET_FLG equal to 1; otherwise a
 * message appears and the mode stays as it was. On success, mode 1 greys EAON and whitens EAOFF,
 * and any other mode does the reverse.
 */
using UnityEngine;
using UnityEngine.UI;

public class EQAutoGetChangeScript : MonoBehaviour {

	public int elem;

	public void EQA_CHANGE() {

		bool eqok = false;

		if(elem == 1) {

			for(int petcount = 0; petcount < GSD.PET_INV_GL.Count; petcount++) {

				if(GSD.PET_INV_GL[petcount].PET_SET_FLG == 1) {

					eqok = true;

				}

			}

		} else {

			eqok = true;

		}

		if(eqok) {

			PLAYER_C.PL_EQAUTO_GET = elem;

			if(PLAYER_C.PL_EQAUTO_GET == 1) {

				GSD.EQAUTOGET_SPACE.transform.FindChild("EAON").GetComponent<Image>().color = GSD.ColorGet("#8A8A8AFF");
				GSD.EQAUTOGET_SPACE.transform.FindChild("EAOFF").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");

			} else {

				GSD.EQAUTOGET_SPACE.transform.FindChild("EAON").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
				GSD.EQAUTOGET_SPACE.transform.FindChild("EAOFF").GetComponent<Image>().color = GSD.ColorGet("#8A8A8AFF");

			}

		} else {

			GSD.COGL_SCRIPT.InstantText("ペットを1匹以上連れている必要があります。");

		}

		PLAYER_C.PL_SAVE();
	}
}
