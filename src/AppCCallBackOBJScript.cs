/*
 * Setup callback for AppC. On success it sets GSD.AppCInit and stores AppC.GetInquiryKey() in
 * PLAYER_C.PL_ENQ. On failure it changes nothing.
 */
using System; // DateTimeを使うのに必要
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.Networking;
using CodeStage.AntiCheat.ObscuredTypes;

public class AppCCallBackOBJScript : MonoBehaviour {

	
	public void FinishedSetupAppC(bool b){
	 if(b) {
            GSD.AppCInit = true;
            PLAYER_C.PL_ENQ = AppC.GetInquiryKey();
	 }
	}
}
