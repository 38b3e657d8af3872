/*
 * Opening shows the pending CONG_EXP_ADD and hides the icon; closing is what adds it to current
 * and lifetime EXP, plays a sound and saves.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class CongBtnScript : MonoBehaviour {


	public void CONGWNDOPEN(){
		GSD.CONGWND.SetActive (true);
		GSD.CONGWND.transform.FindChild ("EXPValue").GetComponent<Text> ().text = "EXP + " + GSD.CONG_EXP_ADD.ToString();
		GSD.CONGICON.SetActive (false);
	}

	public void CONGWNDCLOSE(){
		PLAYER_C.PL_EXP = (long)PLAYER_C.PL_EXP + GSD.CONG_EXP_ADD;
		PLAYER_C.PL_EXP_ALL = (long)PLAYER_C.PL_EXP_ALL + GSD.CONG_EXP_ADD;
		GSD.HealAudio.GetComponent<ClipPlayScript> ().acPlay ();
		PLAYER_C.PL_SAVE ();
		GSD.CONGWND.SetActive (false);
	}
}
