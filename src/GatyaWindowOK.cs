/*
 * OK hides the gacha window and shrinks AllGuardWindow to zero scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class GatyaWindowOK : MonoBehaviour
{


	public void OK ()
	{
		GameObject.Find ("AllGuardWindow").transform.localScale = new Vector2 (0, 0);
		GSD.GATYAWINDOW_GL.SetActive (false);
	}
}
