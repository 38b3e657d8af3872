/*
 * Closes a tips window by destroying this object's parent, along with all its children.
 */
using SQLite4Unity3d;
using UnityEngine;
using UnityEngine.UI;

public class TipsWindowScript : MonoBehaviour {


	public void WINDOW_CLOSE()
    {
        Destroy(this.gameObject.transform.parent.gameObject);
    }
}
