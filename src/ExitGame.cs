/*
 * ExitFunc quits the application; Unity ignores this call in the editor.
 */
using UnityEngine;

public class ExitGame : MonoBehaviour {
	public void ExitFunc(){
		Application.Quit();
	}
}
