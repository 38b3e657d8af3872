/*
 * Adds one to PLAYER_C.PL_TIME and GSD.NOW_TIME each second of frame time.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour {
	
	private float Times = 0;
	private float MaxTimes = 1.0f;

	void Update () {
		Times -= Time.deltaTime;
		if(Times < 0)
		{
			Times = MaxTimes;
			PLAYER_C.PL_TIME ++;
			GSD.NOW_TIME ++;
		}
	}
}
