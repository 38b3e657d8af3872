/*
 * Plays one sound clip through an AudioSource found by the object name gname; acPlay does nothing
 * while SE_V is zero or below.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Numerics;

//音声再生するスクリプト
public class ClipPlayScript : MonoBehaviour {

	public AudioClip ac;
	public string gname = string.Empty;

	AudioSource aus;
	void Start () {

		aus = GameObject.Find (gname).GetComponent<AudioSource>();
		
	}
	
	public void acPlay(){
		if (PLAYER_C.SE_V <= 0f) {
			return;
		}

		aus.PlayOneShot (ac, 1.0f);
	}


}
