/*
 * Spends the player's legacy stones (PL_LEGACY) on one trade entry, where Svalue is the price and
 * ItemNO picks what is bought. Ordinary item numbers add one item to the inventory. The reserved
 * number "77777" enlarges the equipment bag, "77778" shortens the enemy spawn interval by 0.1
 * second, and "77779" charges nothing and grants nothing. The first two each reprice their own
 * trade button from a cost table after a purchase. The sound and punch effect play only when
 * something was bought, but the material display refresh and the save run whenever the player
 * could afford the price.
 */
using UnityEngine;
using UnityEngine.UI;

public class LegacyTradeScript : MonoBehaviour
{
	public string ItemNO = "0000";
	public int Svalue;
	public int Count = 1;

	private bool buyflg = false;

    public void LChange()
    {
        buyflg = false;
        // When the player cannot afford the price, only NotAudio plays and no state changes.
        // Reaching a cap inside the special cases also charges nothing, but the trade refresh and
        // the save below still run.
        if ((int)PLAYER_C.PL_LEGACY >= Svalue)
        {
            if (ItemNO != "77777" && ItemNO != "77778" && ItemNO != "77779")
            {
                GSD.ITEM_INV_ADD(ItemNO, 1);
                PLAYER_C.PL_LEGACY = PLAYER_C.PL_LEGACY - Svalue;
                buyflg = true;
            }
            else
            {
                switch (ItemNO)
                {
                    case "77777":
                        if ((int)PLAYER_C.PL_EQINVSIZE >= PLAYER_C.PL_INV_E_MAX)
                        {
                            GSD.COGL_SCRIPT.InstantText("カバンはこれ以上拡張出来ません。");
                            break;
                        }
                    	PLAYER_C.PL_LEGACY = PLAYER_C.PL_LEGACY - Svalue;
                        GSD.EQ_INV_ADD_FUNC(1);
                        GameObject.Find("PopValueK").GetComponent<Text>().text = "現在" + PLAYER_C.PL_EQINVSIZE;
                        // The bag price table is indexed by the new size minus 10. For example, a
                        // size of 12 reads L_KABAN_TABLE[2] as the next price.
                        int i = (int)PLAYER_C.PL_EQINVSIZE - 10;
                        // This writes the price into the bag button found by its hierarchy path,
                        // so the next click on that button charges the new price.
                        GameObject.Find("LTRITEM2/BuyBTN").GetComponent<LegacyTradeScript>().Svalue = GSD.L_KABAN_TABLE[i];
                        GameObject.Find("LTRITEM2/MATERIAL/IMG01/Count").GetComponent<Text>().text = " x " + GSD.L_KABAN_TABLE[i].ToString();
                        buyflg = true;
                        break;
                    case "77778":
                        if ((float)PLAYER_C.PL_ADDPOP >= GSD.POP_LIMIT)
                        {
                            GSD.COGL_SCRIPT.InstantText("これ以上早めることが出来ません。");
                            break;
                        }
                    	PLAYER_C.PL_LEGACY = PLAYER_C.PL_LEGACY - Svalue;
                        PLAYER_C.PL_ADDPOP = PLAYER_C.PL_ADDPOP + 0.1f;
                        // The label shows the interval the spawner will use. For example, if
                        // MOBPOPUP were 3.0 and PL_ADDPOP were 0.3, it would read "2.7 秒".
                        GameObject.Find("PopValueT").GetComponent<Text>().text = (GSD.MOBPOPUP - (float)PLAYER_C.PL_ADDPOP).ToString("F1") + " 秒";
                        // Index is tenths of a second saved; for example, PL_ADDPOP 0.3 gives
                        // index 3. It is rounded, as a float sum like 0.1+0.1+0.1 can land just
                        // below the tenth.
                        int i2 = Mathf.RoundToInt((float)PLAYER_C.PL_ADDPOP * 10);
                        GameObject.Find("LTRITEM6/BuyBTN").GetComponent<LegacyTradeScript>().Svalue = GSD.L_YOBI_TABLE[i2];
                        GameObject.Find("LTRITEM6/MATERIAL/IMG01/Count").GetComponent<Text>().text = " x " + GSD.L_YOBI_TABLE[i2].ToString();
                        buyflg = true;
                        PLAYER_C.PL_SAVE();
                        break;

                    case "77779":
                        break;
                }
            }
            GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
            if (buyflg)
            {
            	GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
            	// The negative punch values make the button shrink briefly instead of swelling.
            	iTween.PunchScale(this.gameObject, iTween.Hash("x", -0.38f, "y", -0.38f, "delay", 0f, "time", 0.2f));
            }
            PLAYER_C.PL_SAVE();
        }
        else
            GSD.NotAudio.Play();
        	
	}

}
