/*
 * Shows menu window 0 and refreshes the status values through the SET_PARAMETER_SCRIPT on
 * GSD.COGL.
 */
using UnityEngine;

public class StatusBtnScript : MonoBehaviour
{
    public void STBTN_CLICK()
    {
        GSD.MENUWNDSCALER(0);
        GSD.COGL.GetComponent<SET_PARAMETER_SCRIPT>().STATUS_VALUE_SET();
    }
}
