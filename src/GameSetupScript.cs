/*
 * Checks about once a second until GSD reports setup and the version check done, then stops
 * checking and, if the player has no ID yet, shows the entry window 0.6 seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class GameSetupScript : MonoBehaviour
{

	bool actflg;
	float times = 1;
	float maxtimes = 1;

	void Update ()
	{
		times -= Time.deltaTime;
		if (times < 0 && actflg == false) {
			times = maxtimes;
			if (GSD.SETUP_FLG == true && GSD.VERCHECKOKFLG == true) {
				maxtimes = 120000;
				actflg = true;
				if (PLAYER_C.PL_ID == string.Empty) {
					StartCoroutine (SETNAMEIE ());
				}
			}
		}
	}

	public IEnumerator SETNAMEIE ()
	{

		yield return new WaitForSeconds (0.6F);GSD.ENTRYWND.SetActive (true); 

	}




}
