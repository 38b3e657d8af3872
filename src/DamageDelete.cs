/*
 * Counts dtime down by each frame's duration and destroys its own game object once the value drops
 * below zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class DamageDelete : MonoBehaviour {
	public float dtime = 0.5f;

	void Update() {

		dtime -= Time.deltaTime;

		if (dtime < 0.0f) Destroy(gameObject);

	}
}
