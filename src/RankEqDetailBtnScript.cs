/*
 * Shows another player's equipment from a ranking row. RankScript fills ITEMSTRING and PNAMES for
 * each row, and EQSHOW opens the equipment window with GSD.EQALL_FLG set to 1, writes the name,
 * then passes the string to EQ_ALL_SET_RANK.
 */
using UnityEngine;

using UnityEngine.UI;
public class RankEqDetailBtnScript : MonoBehaviour {
    public string ITEMSTRING;
    public string PNAMES;
    public void EQSHOW()
    {
        
        GSD.EQALL_FLG = 1;
        GSD.EQUIPALLWND.SetActive(true);
        GSD.EQUIP_PLPRATE.SetActive(true);
        GSD.EQDETAILTEXT_LABEL.localScale = new Vector2(1, 1);
        GSD.SelectAudio.Play();
        iTween.PunchScale(GSD.EQUIPALLWND, iTween.Hash("x", 0.22f, "y", 0.22f, "delay", 0.1f, "time", 0.3F));
        GSD.EQUIPALLWND.transform.FindChild("PLAYERPRATE/PLAYERPRATE2/PLAYERNAMES_RANK").GetComponent<Text>().text = PNAMES;
        GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().EQ_ALL_SET_RANK(ITEMSTRING);
    }
}
