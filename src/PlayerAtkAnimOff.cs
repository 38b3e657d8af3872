/*
 * Clears the player animator's atkflg bool when offfunc is called.
 */
using UnityEngine;

public class PlayerAtkAnimOff : MonoBehaviour {
    public void offfunc()
    {
        GSD.PLANIM_GL.SetBool("atkflg", false);
    }
}
