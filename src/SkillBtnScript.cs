/*
 * Stores the current ATK status in GSD.ENDATK, refreshes the skill values through a new
 * SET_PARAMETER_SCRIPT, then shows menu window 1.
 */
using UnityEngine;

public class SkillBtnScript : MonoBehaviour
{
    public void SKBTN_CLICK()
    {
        GSD.ENDATK = GSD.NOW_STATUS_GET("ATK");
        SET_PARAMETER_SCRIPT SPS = new SET_PARAMETER_SCRIPT();
        SPS.SKILL_VALUE_SET();
        GSD.MENUWNDSCALER(1);
    }
}
