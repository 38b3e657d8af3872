/*
 * Destroys its object after about 51 seconds of frame time.
 */
using UnityEngine;

public class ColliderDel : MonoBehaviour {

	float times = 51.0f;
	void Update () {
		times -= Time.deltaTime;
		if (times < 0F) {
			Object.Destroy (this.gameObject);
		}
		
	}
}
