/*
 * While GSD.DEAD_FLG is set and GSD.STAGE_NO_GL is above zero, ticks a one-second timer that
 * lowers GSD.DEAD_TIME, rewrites the countdown label, and at zero clears the flag, restores the
 * maximum and calls REBORN.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeadLoop : MonoBehaviour {

	float times = 1f;

	void Update() {

		if(GSD.DEAD_FLG) {

			if(GSD.STAGE_NO_GL > 0) {

				times -= Time.deltaTime;

				if(times <= 0) {

					times = 1f;

					GSD.DEAD_TIME--;

					if(GSD.DEAD_TIME <= 0) {

						GSD.DEAD_FLG = false;
						GSD.DEAD_TIME = GSD.DEAD_TIME_MAX;

						GSD.COGL_SCRIPT.REBORN();

					}

					GSD.DEADWND_SECONDS.text = "自動復活まであと " + GSD.DEAD_TIME.ToString() + " 秒";
				}
			}
		}
	}
}
