/*
 * Runs the sell dialog for the item that ShowDetailItem last selected. itemsell opens the window
 * and resets the count to 1. The plus and minus handlers step that count within 1 to INVCOUNT_GL
 * for non-equipment items, and each change calls SellValueUpdate to redraw the gold total and the
 * material preview. SellOKFunc removes the items, credits gold, materials and legacy, saves, and
 * closes the window. The count exists only as the text of the SellItemCountValue label, which
 * every method parses again.
 */
using UnityEngine;
using UnityEngine.UI;


public class ItemSellScript : MonoBehaviour {

    public void itemsell()
    {
        // The guard object is shown while the window is open, and SellOKFunc scales it back to 0.
        GameObject.Find("GuardWindow").transform.localScale = new Vector2(1, 1);
        GSD.SELLWND.SetActive(true);

        GSD.SelectAudio.Play();
        // iTween slides the window to half the screen width minus 3.5 over 0.1 seconds.
        iTween.MoveTo(GSD.SELLWND, iTween.Hash("x", Screen.width / 2 - 3.5f, "time", 0.1f, "delay", 0f));

        // Every opening starts the count at 1, whatever was chosen last time.
        GameObject.Find("SellItemCountValue").GetComponent<Text>().text = "1";
        GameObject.Find("itemnamelabel").GetComponent<Text>().text = GSD.ITEMN_TEXT.text;

        SellValueUpdate();
    }

    public void itemsell_plus()
    {
        // Equipment is one per slot, so kind 1 ignores the count buttons.
        if (GSD.INVELEMENT_GL != 1)
        {
            int countv = int.Parse(GameObject.Find("SellItemCountValue").GetComponent<Text>().text);

            // Wraps around: at the maximum, the count goes back to 1. For example, 5 of 5 becomes
            // 1.
            if (countv >= GSD.INVCOUNT_GL)
            {
                countv = 1;
                GameObject.Find("SellItemCountValue").GetComponent<Text>().text = countv.ToString();
            }
            else if (countv < GSD.INVCOUNT_GL)
            {
                countv += 1;
                GameObject.Find("SellItemCountValue").GetComponent<Text>().text = countv.ToString();
            }
            SellValueUpdate();
        }
    }

    public void itemsell_minus()
    {

        if (GSD.INVELEMENT_GL != 1)
        {
            int countv = int.Parse(GameObject.Find("SellItemCountValue").GetComponent<Text>().text);

            // Wraps the other way: from 1, the count jumps to the full stack. For example, 1 of 5
            // becomes 5.
            if (countv == 1)
            {
                countv = GSD.INVCOUNT_GL;
                GameObject.Find("SellItemCountValue").GetComponent<Text>().text = countv.ToString();
            }
            else if (countv > 1)
            {
                countv -= 1;
                GameObject.Find("SellItemCountValue").GetComponent<Text>().text = countv.ToString();
            }
            SellValueUpdate();
        }
    }

    public void SellValueUpdate()
    {
        // The count is parsed as a long, so the multiplication is done in long arithmetic. For
        // example, 3 × 150 gives 450.
        long paycount = long.Parse(GameObject.Find("SellItemCountValue").GetComponent<Text>().text) * GSD.ITEM_SELL_GL;
        GameObject.Find("SellValue").GetComponent<Text>().text = paycount.ToString();
        // The material preview appears only for equipment, using the refunds that ShowDetailItem
        // computed.
        if (GSD.INVELEMENT_GL == 1)
        {
            GSD.MatSellImg.sprite = GSD.MAT_IMG.sprite;

            GameObject.Find("MatSellImg2").transform.localScale = new Vector2(1, 1);

            GameObject.Find("MatSellValue").GetComponent<Text>().text = GSD.MAT_SELLVALUE.ToString();
            GameObject.Find("MatSellValue2").GetComponent<Text>().text = GSD.MAT_SELLVALUE2.ToString();
        }
        else
        {
            GSD.MatSellImg.sprite = GSD.NULLSP;

            GameObject.Find("MatSellImg2").transform.localScale = new Vector2(0, 0);

            GameObject.Find("MatSellValue").GetComponent<Text>().text = string.Empty;
            GameObject.Find("MatSellValue2").GetComponent<Text>().text = string.Empty;
        }
    }

    public void SellOKFunc()
    {
        int sellCount = int.Parse(GameObject.Find("SellItemCountValue").GetComponent<Text>().text);
        // Starts at the unit price. Stackable kinds multiply it by the count, and equipment is
        // credited once.
        long T_GoldC = GSD.G_SELLVALUE;
        bool SCOUNTOVER = false;

        switch (GSD.INVELEMENT_GL)
        {
            case 0:
                // If the stack holds fewer items than requested, SCOUNTOVER is set and nothing is
                // removed or credited.
                if (GSD.C_INV_LIST_GL[GSD.INVNO_GL].COUNTv >= sellCount)
                {
                    GSD.C_INV_LIST_GL [GSD.INVNO_GL].COUNTv  -= sellCount;
                    T_GoldC *= sellCount;

                    GameObject.Find ("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT> ().SETCONSUMEINV ();

                    // When the stack reaches 0, the inventory counts are rebuilt and the bag label
                    // is rewritten from the list's Count.
                    if(GSD.C_INV_LIST_GL[GSD.INVNO_GL].COUNTv == 0){
                        GameObject.Find ("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT> ().COUNTONLYSET (0);
                        GameObject.Find ("NOWBAGSIZE").GetComponent <Text> ().text =
                            GSD.C_INV_LIST_GL.Count.ToString () + " / " + PLAYER_C.PL_INVSIZE.ToString ();
                    }
                   
                }
                else
                {
                    SCOUNTOVER = true;
                }

                break;
            case 1:
                // This branch has no count check. It calls EQCOUNTONLYSET, then rewrites the bag
                // label from the category list's Count.
                GameObject.Find ("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT> ().EQCOUNTONLYSET ();
                GameObject.Find ("NOWBAGSIZE").GetComponent <Text> ().text =
                    GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL].Count.ToString ()+" / "+
                    PLAYER_C.PL_EQINVSIZE .ToString(); 
                // The refund goes to the material named for the category, and also to the
                // PL_MATERIAL total.
                switch(GSD.EQ_ELEM_GL){
                    case 0:
                        PLAYER_C.PL_IRON += GSD.MAT_SELLVALUE;
                        break;
                    case 1:
                        PLAYER_C.PL_STONE += GSD.MAT_SELLVALUE;
                        break;
                    case 2:
                        PLAYER_C.PL_WOOD += GSD.MAT_SELLVALUE;
                        break;
                    case 3:
                        PLAYER_C.PL_GRASS += GSD.MAT_SELLVALUE;
                        break;
                    case 4:
                        PLAYER_C.PL_CLOTH += GSD.MAT_SELLVALUE;
                        break;
                    case 5:
                        PLAYER_C.PL_SOUL += GSD.MAT_SELLVALUE;
                        break;
                }
                PLAYER_C.PL_MATERIAL += GSD.MAT_SELLVALUE;
                break;
            case 2:
                if (GSD.O_INV_LIST_GL[GSD.INVNO_GL].COUNTv >= sellCount)
                {
                    GSD.O_INV_LIST_GL [GSD.INVNO_GL].COUNTv  -= sellCount;
                    T_GoldC *= sellCount;

                    GameObject.Find ("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT> ().SETOTHERINV ();

                    if(GSD.O_INV_LIST_GL[GSD.INVNO_GL].COUNTv == 0){
                        GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().OTHERCOUNTONLYSET ();
                        GameObject.Find ("NOWBAGSIZE").GetComponent <Text> ().text = GSD .O_INV_LIST_GL.Count.ToString () + " / " + PLAYER_C.PL_INVSIZE.ToString ();
                    }

                }
                else
                {
                    SCOUNTOVER = true;
                }
                break;
        }
        // Gold and legacy are added together and saved right away. MAT_SELLVALUE2 is 0 unless the
        // item shown is equipment in window mode 0 (ShowDetailItem clears it first).
        if (!SCOUNTOVER)
        {
            PLAYER_C.PL_GOLD += T_GoldC;
            PLAYER_C.PL_GOLD_ALL += T_GoldC;
            PLAYER_C.PL_LEGACY += GSD.MAT_SELLVALUE2;
            PLAYER_C.PL_LEGACY_ALL += GSD.MAT_SELLVALUE2;
            GSD.MenuGoldSet();
            PLAYER_C.PL_SAVE();
            GSD.GLAC_GL.GetComponent<ClipPlayScript> ().acPlay ();
            GSD.SELLWND.SetActive(false);
        }
        // The guard and icons are reset even when the sale was refused, so the sell window can
        // stay open without the guard.
        GameObject.Find("GuardWindow").transform.localScale = new Vector2(0, 0);
        GSD.EQIconOFF ();
    }
}
