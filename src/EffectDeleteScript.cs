/*
 * Destroys its own object once ftimes, reduced by each frame's delta time, drops below zero.
 */
using UnityEngine;

public class EffectDeleteScript : MonoBehaviour {
	public float ftimes = 0.5f;
	void Update(){
		ftimes -= Time.deltaTime;
		if(ftimes < 0){
			Destroy (this.gameObject);
		}
	}
}
