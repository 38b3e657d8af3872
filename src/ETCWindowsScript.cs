/*
 * OKFUnc destroys this object's parent, which removes the enclosing window with it.
 */
using UnityEngine;

public class ETCWindowsScript : MonoBehaviour {
    
    public void OKFUnc() {
        Destroy (this.gameObject.transform.parent.gameObject);
    }
}
