using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no behaviour; both Unity callbacks are empty.
/// </summary>
public class R_KAKUNINScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
