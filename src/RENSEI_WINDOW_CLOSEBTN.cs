/*
 * Hides GSD.RENSEI_RESULTWND when WCLose is called, but only if gname is not empty.
 */
using UnityEngine;

public class RENSEI_WINDOW_CLOSEBTN : MonoBehaviour {
    public string gname = string.Empty;
    public void WCLose()
    {
        if (gname != string.Empty)
        {
            GSD.RENSEI_RESULTWND.SetActive(false);
        }
    }
}
