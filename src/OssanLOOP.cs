/*
 * Component whose Start and Update methods are both empty.
 */
using UnityEngine;

public class OssanLOOP : MonoBehaviour {

	void Start () {
		
	}

	void Update () {
		
	}
}
