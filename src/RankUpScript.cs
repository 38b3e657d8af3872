/*
 * Upgrades one of three shop levels chosen by ShopNO, paying with the resource that matches it. A
 * purchase succeeds only when the level is below GSD.LvMax, the cost-table entry at the current
 * level is not -1, and the player holds at least that cost. On success it deducts the cost, raises
 * the level, saves, refreshes the level and next-cost labels, plays a clip and saves again. On
 * failure it plays GSD.NotAudio and shows a limit or shortage message. Every path then refreshes
 * the trade material display and punches the button's scale.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankUpScript : MonoBehaviour {
    /// <summary>
    /// 0 uses SHOP_KOUKANLV with PL_CLOTH, 1 uses SHOP_KYOUKALV with PL_WOOD, and 2 uses
    /// SHOP_RENSEILV with PL_SOUL; any other value skips straight to the shared refresh.
    /// </summary>
    public int ShopNO = 0;

    public void RankUpFunc() {
        switch (ShopNO) {
            case 0:
                // The table is indexed by the current level, and -1 marks a level that cannot be
                // bought. Example: at level 3 with SHOP_KOUKANTABLE_GL[3] = 50 and PL_CLOTH = 80,
                // cloth drops to 30 and the level becomes 4.
                if(PLAYER_C.SHOP_KOUKANLV < GSD.LvMax && GSD.SHOP_KOUKANTABLE_GL[PLAYER_C.SHOP_KOUKANLV] <= PLAYER_C.PL_CLOTH && GSD.SHOP_KOUKANTABLE_GL[PLAYER_C.SHOP_KOUKANLV] != -1) {
                //強化
                    PLAYER_C.PL_CLOTH -= GSD.SHOP_KOUKANTABLE_GL[PLAYER_C.SHOP_KOUKANLV];
                    PLAYER_C.SHOP_KOUKANLV++;
                    // The new level is saved with PL_SML_SAVE right away, and PL_SAVE runs again
                    // once the UI and sound steps are done.
                    PLAYER_C.PL_SML_SAVE();
                    GameObject.Find("KOUKANLV").GetComponent<Text>().text = "現在のアイテム交換Lv：" + PLAYER_C.SHOP_KOUKANLV.ToString();
                    GSD.COGL_SCRIPT.RUpInstantText();
                    // This reads the table after the increment, so the label shows the cost of the
                    // next upgrade, or -1 once the table's limit is reached.
                    GameObject.Find("KRANKUPBTN/traderankupvalue").GetComponent<Text>().text = (GSD.SHOP_KOUKANTABLE_GL[PLAYER_C.SHOP_KOUKANLV]).ToString();

                    GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();

                    PLAYER_C.PL_SAVE();
                }else{
                    // The failure message depends on whether the entry is -1 (the limit message)
                    // or a real cost the player cannot pay (the shortage message).
                    GSD.NotAudio.Play();
                    //素材不足
                    if(GSD.SHOP_KOUKANTABLE_GL[PLAYER_C.SHOP_KOUKANLV] == -1){
                        GSD.COGL_SCRIPT.InstantText("パワーアップの限界値に達しています。");
                    }else{
                        GSD.COGL_SCRIPT.InstantText("素材が足りません。");
                    }
                }
            break;
            case 1:
                // Same flow as case 0, using the KYOUKA table and PL_WOOD.
                if(PLAYER_C.SHOP_KYOUKALV < GSD.LvMax && GSD.SHOP_KYOUKATABLE_GL[PLAYER_C.SHOP_KYOUKALV] <= PLAYER_C.PL_WOOD && GSD.SHOP_KYOUKATABLE_GL[PLAYER_C.SHOP_KYOUKALV] != -1) {
                //強化
                    PLAYER_C.PL_WOOD -= GSD.SHOP_KYOUKATABLE_GL[PLAYER_C.SHOP_KYOUKALV];
                    PLAYER_C.SHOP_KYOUKALV++;
                    PLAYER_C.PL_SML_SAVE();
                    GameObject.Find("KYOUKALV").GetComponent<Text>().text = "現在の強化技術Lv：" + PLAYER_C.SHOP_KYOUKALV.ToString();
                    GSD.COGL_SCRIPT.RUpInstantText();
                    GameObject.Find("SRANKUPBTN/kyoukarankupvalue").GetComponent<Text>().text = (GSD.SHOP_KYOUKATABLE_GL[PLAYER_C.SHOP_KYOUKALV]).ToString();

                    GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();

                    PLAYER_C.PL_SAVE();
                }else{
                    GSD.NotAudio.Play();
                    //素材不足
                    if(GSD.SHOP_KYOUKATABLE_GL[PLAYER_C.SHOP_KYOUKALV] == -1){
                        GSD.COGL_SCRIPT.InstantText("パワーアップの限界値に達しています。");
                    }else{
                        GSD.COGL_SCRIPT.InstantText("素材が足りません。");
                    }
                }
            break;
            case 2:
                // Same flow as case 0, using the RENSEI table and PL_SOUL, with an extra step that
                // hides transforms.
                if(PLAYER_C.SHOP_RENSEILV < GSD.LvMax && GSD.SHOP_RENSEITABLE_GL[PLAYER_C.SHOP_RENSEILV] <= PLAYER_C.PL_SOUL && GSD.SHOP_RENSEITABLE_GL[PLAYER_C.SHOP_RENSEILV] != -1) {
                //練成
                    PLAYER_C.PL_SOUL -= GSD.SHOP_RENSEITABLE_GL[PLAYER_C.SHOP_RENSEILV];
                    PLAYER_C.SHOP_RENSEILV++;
                    PLAYER_C.PL_SML_SAVE();
                    GameObject.Find("RENSEILV").GetComponent<Text>().text = "現在の錬成技術Lv：" + PLAYER_C.SHOP_RENSEILV.ToString();
                    GSD.COGL_SCRIPT.RUpInstantText();
                    GameObject.Find("renseirankupvalue").GetComponent<Text>().text = (GSD.SHOP_RENSEITABLE_GL[PLAYER_C.SHOP_RENSEILV]).ToString();
                
                    // The nested checks hide REN_TR[2] up to REN_TR[min(level, 4)] by scaling them
                    // to zero. For example, level 3 hides [2] and [3]. Earlier entries are hidden
                    // again on each upgrade, which has no further effect.
                    if(PLAYER_C.SHOP_RENSEILV >= 2) {
                        GSD.REN_TR[2].localScale = new Vector2(0,0);
                        if(PLAYER_C.SHOP_RENSEILV >= 3) {
                            GSD.REN_TR[3].localScale = new Vector2(0,0);
                            if(PLAYER_C.SHOP_RENSEILV >= 4) {
                                GSD.REN_TR[4].localScale = new Vector2(0,0);
                            }
                        }
                    }

                    GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();

                    PLAYER_C.PL_SAVE();
                }else{
                    GSD.NotAudio.Play();
                    //素材不足
                    if(GSD.SHOP_RENSEITABLE_GL[PLAYER_C.SHOP_RENSEILV] == -1){
                        GSD.COGL_SCRIPT.InstantText("パワーアップの限界値に達しています。");
                    }else{
                        GSD.COGL_SCRIPT.InstantText("素材が足りません。");
                    }
                }
            break;
            default:
            break;
        }

        // Runs after every branch, including failures and the default case, so the material counts
        // shown stay current.
        GameObject.Find("ContinueOBJ").GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();

        // The negative punch on x and y briefly shrinks the button over 0.2 seconds as click
        // feedback.
        iTween.PunchScale(gameObject, iTween.Hash("x",-0.92f,"y",-0.92f, "delay",0.0f,"time",0.2f));
    }

}
