/*
 * Handles the two choices of the death window. DEAD_CLOSE clears the death state and calls REBORN.
 * RETURN_TOWN runs only when the stage number is not 0 and act is unset; it moves the camera and
 * calls LoadingTown, which clears mobs and chests, lowers the current stage's FIELD_CNT, resets
 * the death timer, leaves the stage and hides both windows.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeadScript : MonoBehaviour {

	bool act;

	public void DEAD_CLOSE() {
		GSD.DEAD_FLG = false;
		GSD.DEAD_TIME = GSD.DEAD_TIME_MAX;
		GSD.COGL_SCRIPT.REBORN();
	}

	public void RETURN_TOWN() {

		if(GSD.STAGE_NO_GL != 0) {

			if(!act) {

				act = true;

				GSD.CAM_GL.transform.position = GSD.CAM_V2;

				LoadingTown();

			}
		}
	}

	public void LoadingTown() {

		GSD.TownBackWND.transform.localScale = new Vector2(0f, 0f);
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(1f, 1f);

		foreach(Transform mob in GSD.MOB_GROUP.transform) {
			Destroy(mob.gameObject);
		}

		foreach(Transform chest in GSD.CHESTGROUP_GL.transform) {
			Destroy(chest.gameObject);
		}

		// Stage 99 uses the special list at STAGE_SP_NO_GL - 1, and any other stage uses
		// STAGE_LIST_GL. For example, FIELD_CNT 25 drops to 15, while 6 would fall to -4 and is
		// clamped to 1.
		if(GSD.STAGE_NO_GL != 99) {
			
			GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT -= 10;

			if(GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT < 1) {

				GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT = 1;

			}

		} else {

			GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].FIELD_CNT -= 10;

			if(GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].FIELD_CNT < 1) {

				GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].FIELD_CNT = 1;

			}

		}

		GSD.DEAD_FLG = false;
		GSD.DEAD_TIME = GSD.DEAD_TIME_MAX;

		PLAYER_C.PL_NOW_HP += 999999999;

		GSD.STAGE_OFF();

		act = false;

		GSD.GAGE_SHOW(0);

		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0f, 0f);
		GSD.TownBackWND.transform.localScale = new Vector2(1f, 1f);

		GSD.TownBackWND.SetActive(false);
		GSD.DEADWND.SetActive(false);
	}
}
