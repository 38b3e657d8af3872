/*
 * Removes the chest once dtime seconds of frame time run out, or at once when the stage number
 * drops to 0.
 */
using UnityEngine;
using UnityEngine.UI;

//一定時間後に宝箱を消す処理
public class ChestDeleteScript : MonoBehaviour {

	public float dtime = 30.0f;
	void Update () {
		dtime -= Time.deltaTime;
		if (dtime < 0f) {
			Object.Destroy (this.gameObject);
		}

		//ステージを降りた場合
		if (GSD.STAGE_NO_GL == 0) {
			Object.Destroy (this.gameObject);
		}
	}
}
