/*
 * Drives the return-to-town dialog. Close hides it. TGo moves the camera to GSD.CAM_V2 and runs
 * LoadingTown, which covers the screen with AllGuardWindow and destroys every monster and chest.
 * It then turns the stage off, calls GSD.GAGE_SHOW(0), uncovers the screen and hides the dialog
 * again.
 */
using UnityEngine;
using System.Collections;

public class TownBackScript : MonoBehaviour {

	/// <summary>
	/// Stays set while LoadingTown runs up to STAGE_OFF, so repeated taps on TGo start only one
	/// coroutine.
	/// </summary>
	bool act = false;
	public void Close()
	{
		GSD.TownBackWND.SetActive(false);
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0,0);
	}
	
	public void TGo()
	{
		if(!act)
		{
			act = true;
			GSD.CAM_GL.transform.position = GSD.CAM_V2;
			StartCoroutine(LoadingTown());			
		}
	}
	public IEnumerator LoadingTown(){

		GSD.TownBackWND.transform.localScale = new Vector2(0,0);
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(1,1);
		yield return new WaitForSeconds (0.1f);
        foreach (Transform n in GSD.MOB_GROUP.transform) {
            GameObject.Destroy (n.gameObject);
        }
        foreach (Transform n in GSD.CHESTGROUP_GL.transform) {
            GameObject.Destroy (n.gameObject);
        }
		yield return new WaitForSeconds (0.1f);
		GSD.STAGE_OFF ();
		act = false;
		GSD.GAGE_SHOW (0);
		yield return new WaitForSeconds (0.2f);
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0,0);
		GSD.TownBackWND.transform.localScale = new Vector2(1,1);
		GSD.TownBackWND.SetActive(false);
	}

}
