/*
 * Hides this object by scaling it to zero, so it stays active and can be shown again.
 */
using UnityEngine;
using UnityEngine.UI;

public class WindowCloseBTNScript : MonoBehaviour {

    public void WClose()
    {
        gameObject.transform.localScale = new Vector2(0, 0);
    }
}
