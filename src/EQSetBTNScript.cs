/*
 * Plays the equip sound and asks the SET_INVENTRY_SCRIPT on ContinueOBJ to run EQ_EMARKSET.
 */
using UnityEngine;
using UnityEngine.UI;

public class EQSetBTNScript : MonoBehaviour {

	public void EQSetFunc() {

		GSD.EquipBtnAudio.Play ();

		GameObject.Find ("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT> ().EQ_EMARKSET ();

	}
}
