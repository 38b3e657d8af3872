/*
 * Fills the item detail panel for the inventory slot this component stands for, writing its
 * results into shared static fields on GSD. ShowDetailItem records the slot index and inventory
 * kind, clears the sell, material, upgrade and option values left by the last selection, then
 * branches on the kind: 0 for consumables, 1 for equipment of the category in EQ_ELEM_GL, 2 for
 * other items. Each branch fills the name, description, value, sell price and buttons, or calls
 * SETSHOWRESET when the index is past the end of its list. The equipment branch also derives the
 * stat shown, the material refunds and the option texts, and passes the material slot and stat to
 * SetFunc, while StarSet shows the rarity stars. ItemSellScript later reads G_SELLVALUE,
 * ITEM_SELL_GL, INVCOUNT_GL and the MAT_SELLVALUE fields set here.
 */
using UnityEngine;

using UnityEngine.UI;

public class InvSetTextScript : MonoBehaviour {

    /// <summary>
    /// Index of this slot in the list picked by itemel; it is copied to INVNO_GL, so each branch
    /// compares it against that list's Count.
    /// </summary>
    public int itemno;
    /// <summary>
    /// Inventory kind that picks the switch branch: 0, 1 or 2. Any other value leaves the panel in
    /// its reset state.
    /// </summary>
    public int itemel;
    /// <summary>
    /// Has to run before ItemSellScript opens the sell window, because SellValueUpdate and
    /// SellOKFunc use the price, count and material values stored here.
    /// </summary>
    public void ShowDetailItem () {
        GSD.INVNO_GL = itemno;
        GSD.INVELEMENT_GL = itemel;
        // Each valid branch below then scales the object named "IC" plus the item id back to 1.
        GSD.EQIconOFF();

        GSD.URINE.text = "-";
        GSD.MAT_URINE.text = "";
        GSD.MAT_IMG.sprite = GSD.NULLSP;
        GSD.MatSellImg.sprite = GSD.NULLSP;

        // Cleared on every call, so a consumable or other item never carries material refunds from
        // an equipment item that was selected earlier into the sell window.
        GSD.MAT_SELLVALUE = 0;
        GSD.MAT_SELLVALUE2 = 0;
        GSD.K_NEED_MAT_ELEM = 0;
        GSD.K_UP_VALUE = 0f;

        GSD.SUC_P_VALUE.text = "";
        GSD.SUC_A_VALUE.text = "";
        GSD.RSUC_P_VALUE.text = "";
        GSD.SPDV_TEXT.text = "-";

        GSD.ITEMN_ANIM_GL.Stop();

        // Option numbers stay 0 unless the equipment branch fills them from the selected item.
        GSD.OP_NO_ARRAY_GL[0] = 0;
        GSD.OP_NO_ARRAY_GL[1] = 0;
        GSD.OP_NO_ARRAY_GL[2] = 0;

        // eqvalue and matelem stay 0 unless an equipment item is shown, and both go to SetFunc at the
        // end of case 1.
        int eqvalue = 0;
        int matelem = 0;

        // Name color goes back to black with no shadow, and the star transforms go back to full
        // scale. Only the rare and legend ranks in the equipment branch change the color again.
        GSD.ITEMN_TEXT.color = new Color(0, 0, 0);
        GSD.ITEMN_TEXT.gameObject.GetComponent<Shadow>().enabled = false;
        GSD.GSTAR_OBJ_TR.localScale = new Vector2(1, 1);
        GSD.SSTAR_OBJ_TR.localScale = new Vector2(1, 1);

        // Lock icon, lock trigger and second material image are hidden with a zero scale. Only the
        // equipment branch shows them again.
        GSD.LOCK_IMG.localScale = new Vector2(0, 0);
        GSD.LockTrigger.localScale = new Vector2(0, 0);

        GSD.MAT_IMG2.transform.localScale = new Vector2(0, 0);

        switch (GSD.INVELEMENT_GL)
        {
            case 0:
                // An index at or past the end of the list, such as an empty slot, only resets the
                // panel through SETSHOWRESET.
                if (GSD.INVNO_GL < GSD.C_INV_LIST_GL.Count)
                {
                    // The id must be a key in ITEMDIC, or the dictionary lookup throws
                    // KeyNotFoundException.
                    ITEM_C citem = GSD.ITEMDIC[GSD.C_INV_LIST_GL[GSD.INVNO_GL].ID];
                    GSD.ITEMN_TEXT.text = citem.ITEM_NAME;
                    GSD.ITEMID_GL = GSD.C_INV_LIST_GL[GSD.INVNO_GL].ID;

                    // A scene object named "IC" followed by the id has to exist, because the
                    // result of GameObject.Find is used without a check.
                    GameObject.Find("IC" + GSD.ITEMID_GL).transform.localScale = new Vector2(1, 1.0f);

                    GSD.INVCOUNT_GL = GSD.C_INV_LIST_GL[GSD.INVNO_GL].COUNTv;
                    GSD.SETSUMEI_TEXT.text = citem.ITEM_DETAIL;
                    GSD.NOURYOKU_TEXT.text = citem.ITEM_VALUE.ToString();

                    // Consumables show no option rows.
                    GSD.OP1_TR.localScale = new Vector2(0, 0);
                    GSD.OP2_TR.localScale = new Vector2(0, 0);
                    GSD.OP3_TR.localScale = new Vector2(0, 0);

                    GSD.USEBTN_TR.localScale = new Vector2(1, 1);
                    GSD.EQBTN_TR.localScale = new Vector2(0, 0);

                    // The price is shown and the sell button enabled only for a non-negative value
                    // other than 98765. Otherwise the button is hidden and G_SELLVALUE keeps its
                    // earlier value.
                    if (citem.ITEM_SELL >= 0 && citem.ITEM_SELL != 98765)
                    {
                        GSD.URINE.text = citem.ITEM_SELL.ToString()+" G";
                        GSD.G_SELLVALUE = citem.ITEM_SELL;
                        GSD.SELLBTN_TR.localScale = new Vector2(1, 1);
                    }
                    else
                    {
                        GSD.SELLBTN_TR.localScale = new Vector2(0, 0);
                    }
                    // Stored even when it is negative or 98765, and SellValueUpdate multiplies it
                    // by the count.
                    GSD.ITEM_SELL_GL = citem.ITEM_SELL;
                    // Only this branch can show SCBTN. The equipment and other-item branches
                    // always hide it.
                    if (citem.ITEM_SC_FLG)
                    {
                        GSD.SCBTN.localScale = new Vector2(1, 1);
                    }
                    else
                    {
                        GSD.SCBTN.localScale = new Vector2(0, 0);
                    }
                    StarSet(citem.ITEM_RARE);
                }
                else
                {
                    GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETSHOWRESET();
                }
                break;
            case 1:
                // The index is checked against the list for the current equipment category,
                // EQ_ELEM_GL.
                if (GSD.INVNO_GL < GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL].Count)
                {
                    string equipitemno = string.Empty;
                    string eqitemstr = "EITEM";
                    string endname = "/ItemHideNO";
                    // Slot objects are numbered from 1. For example, INVNO_GL 2 gives the path
                    // "EITEM3/ItemHideNO".
                    equipitemno = eqitemstr + ((GSD.INVNO_GL + 1)).ToString() + endname;
                    GSD.K_ITEMCLICKNO = GSD.INVNO_GL;

                    string ehidenostr = GameObject.Find(equipitemno).GetComponent<Text>().text;
                    // An empty hidden-number label means the slot holds no item, so the panel is
                    // only reset.
                    if (ehidenostr != string.Empty)
                    {
                        int ehideno = int.Parse(ehidenostr);
                        // Sell price factor chosen by EQRANK: 1 for rank 0, 1.5 for rank 1, 2 for
                        // rank 2. Any other rank keeps 1 and the rank-0 suffix.
                        float rareK = 1.0f;

                        ITEM_C e_item = GSD.ITEMDIC[GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].ID];

                        string raretxt = " [ノーマル]";
                        switch (GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].EQRANK)
                        {
                            case 0:
                                raretxt = " [ノーマル]";
                                GSD.ITEMN_TEXT.color = new Color(0, 0, 0);
                                GSD.ITEMN_TEXT.gameObject.GetComponent<Shadow>().enabled = false;
                                rareK = 1.00f;
                                break;
                            case 1:
                                raretxt = " [レア]";
                                GSD.ITEMN_TEXT.color = new Color(0.25f, 0.2f, 1f);
                                GSD.ITEMN_TEXT.gameObject.GetComponent<Shadow>().enabled = true;
                                GSD.ITEMN_ANIM_GL.enabled = false;
                                GSD.ITEMN_ANIM_GL.enabled = true;
                                rareK =1.5f;
                                break;
                            case 2:
                                raretxt = " [レジェンド]";
                                GSD.ITEMN_TEXT.color = new Color(0.8f, 0.3f, 0.3f);
                                GSD.ITEMN_TEXT.gameObject.GetComponent<Shadow>().enabled = true;
                                GSD.ITEMN_ANIM_GL.enabled = false;
                                GSD.ITEMN_ANIM_GL.enabled = true;
                                rareK = 2.00f;
                                break;
                        }
                        GSD.K_NOW_PLUS_VALUE = GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].PLUSVALUE;

                        // The name shows the enhancement level with its sign. Level 3 gives "Name
                        // + 3" and level -2 gives "Name - 2", with Mathf.Abs preventing "- -2".
                        // Level 0 shows no number. The rank suffix comes last.
                        if (GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].PLUSVALUE == 0)
                        {
                            GSD.ITEMN_TEXT.text = e_item.ITEM_NAME + raretxt;
                        }
                        else if (GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].PLUSVALUE < 0)
                        {
                            GSD.ITEMN_TEXT.text = e_item.ITEM_NAME + " - " + Mathf.Abs(GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].PLUSVALUE) + raretxt;
                        }
                        else
                        {
                            GSD.ITEMN_TEXT.text = e_item.ITEM_NAME + " + " + GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].PLUSVALUE + raretxt;
                        }

                        GSD.ITEMID_GL = GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].ID;

                        GameObject.Find("IC" + GSD.ITEMID_GL).transform.localScale = new Vector2(1, 1.0f);

                        // Equipment is held one per slot, so the sell count is fixed at 1, and the
                        // count buttons in ItemSellScript ignore kind 1.
                        GSD.INVCOUNT_GL = 1;
                        GSD.SETSUMEI_TEXT.text = e_item.ITEM_DETAIL;
                        float plusval = 0.0f;
                        // Stat bonus from enhancement: ITEM_STRONG_ADD times the level. For
                        // example, 2 × 3 = 6.
                        plusval = e_item.ITEM_STRONG_ADD * GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].PLUSVALUE;
                        if (GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].LOCKFLG)
                        {
                            GSD.LOCK_IMG.localScale = new Vector2(1, 1);
                        }
                        else
                        {
                            GSD.LOCK_IMG.localScale = new Vector2(0, 0);
                        }
                        // The lock trigger can be clicked only in window mode 0.
                        if (GSD.WINDOW_FLG_GL == 0)
                        {
                            GSD.LockTrigger.localScale = new Vector2(1, 1);
                        }
                        else
                        {
                            GSD.LockTrigger.localScale = new Vector2(0, 0);
                        }

                        float magvalue = GSD.MAG_RETURN(GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].EQRANK);
                        // Stat shown = floor((base + bonus) × rank factor). For example, base 10,
                        // bonus 6 and a MAG_RETURN result of 1.5 give floor(24.0) = 24.
                        int mmpvalue = Mathf.FloorToInt((e_item.ITEM_VALUE + plusval) * magvalue);
                        // Category 5 is shown as a percentage, and the other categories as plain
                        // numbers.
                        if (GSD.EQ_ELEM_GL == 5)
                        {
                            GSD.NOURYOKU_TEXT.text = GSD.EQ_ELEM_STRING_GL + mmpvalue.ToString() + "％";
                        }
                        else
                        {
                            GSD.NOURYOKU_TEXT.text = GSD.EQ_ELEM_STRING_GL + mmpvalue.ToString();
                        }
                        // For a negative stat, every "+" is removed from the label, including any
                        // "+" in EQ_ELEM_STRING_GL, so "-5" isn't shown after a plus sign.
                        if (mmpvalue < 0)
                        {
                            GSD.NOURYOKU_TEXT.text = GSD.NOURYOKU_TEXT.text.Replace("+", "");
                        }
                        eqvalue = mmpvalue;
                        // Stat gain per enhancement level, scaled by the rank factor.
                        GSD.K_UP_VALUE = (e_item.ITEM_STRONG_ADD * magvalue);
                        // Each OP_LIST_GL entry is a format string filled with the option's value.
                        // The option number must be a valid index into that list.
                        string opstr = GSD.OP_LIST_GL[GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].OP1];
                        string tempstr = string.Format(opstr, GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].OP1VALUE);

                        string uqtempcstr = string.Format(GSD.OP_LIST_GL[e_item.ITEM_UQ_OPNO], e_item.ITEM_UQ_VALUE);
                        if (e_item.ITEM_UQ_VALUE < 0)
                        {
                            uqtempcstr = uqtempcstr.Replace("+", "");
                        }
                        // Only category 0 shows speed. The "F" format uses the culture's default
                        // number of decimals, so 1.5 shows as "1.50" in most cultures.
                        if (GSD.EQ_ELEM_GL == 0) {
                            // Spd表示
                            GSD.SPDV_TEXT.text = e_item.ITEM_SPD.ToString("F") + " 秒";
                        }

                        GSD.OP0_TEXT.text = "固有効果：" + uqtempcstr;
                        // The label texts are also kept in locals, so they can be copied to the
                        // RENSEI labels when those are shown.
                        string uqopstr2 = "固有効果：" + uqtempcstr;

                        GSD.OP1_TEXT.text = "効果1：" + tempstr;
                        string op1str2 = "効果1：" + tempstr;

                        opstr = GSD.OP_LIST_GL[GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].OP2];
                        tempstr = string.Format(opstr, GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].OP2VALUE);
                        GSD.OP2_TEXT.text = "効果2：" + tempstr;
                        string op2str2 = "効果2：" + tempstr;

                        opstr = GSD.OP_LIST_GL[GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].OP3];
                        tempstr = string.Format(opstr, GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].OP3VALUE);
                        GSD.OP3_TEXT.text = "効果3：" + tempstr;
                        string op3str2 = "効果3：" + tempstr;

                        // The option numbers are published for other scripts. For any other
                        // selection, they stay at the zeros set above.
                        GSD.OP_NO_ARRAY_GL[0] = GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].OP1;
                        GSD.OP_NO_ARRAY_GL[1] = GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].OP2;
                        GSD.OP_NO_ARRAY_GL[2] = GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].OP3;

                        // Window modes 0 and 1 show the normal option labels. Higher modes show
                        // the RENSEI group filled with the same texts.
                        if (GSD.WINDOW_FLG_GL <= 1)
                        {
                            GSD.OPLABEL_SCALE(1);
							GSD.RENSEI_SCALE(0);
                        }
                        else
                        {
							GSD.OPLABEL_SCALE(0);
                            GSD.RENSEI_SCALE(1);
                            GSD.RENSEI_OP0_TEXT.text = uqopstr2;
                            GSD.RENSEI_OP1_TEXT.text = op1str2;
                            GSD.RENSEI_OP2_TEXT.text = op2str2;
                            GSD.RENSEI_OP3_TEXT.text = op3str2;
                        }

                        GSD.USEBTN_TR.localScale = new Vector2(0, 0);
                        GSD.EQBTN_TR.localScale = new Vector2(1, 1);


                        // Starts empty instead of "-", so equipment with no valid price shows
                        // nothing.
                        GSD.URINE.text = string.Empty;
                        if (e_item.ITEM_SELL >= 0 && e_item.ITEM_SELL != 98765)
                        {

                            // The price is scaled by rank and floored. For example, ITEM_SELL 100
                            // at legend rank gives 200. ITEM_SELL_GL gets this same scaled value,
                            // so the sell window shows it.
                            GSD.G_SELLVALUE = Mathf.FloorToInt(e_item.ITEM_SELL * rareK);
                            GSD.URINE.text = GSD.G_SELLVALUE.ToString()+ " G";
                            GSD.ITEM_SELL_GL =  GSD.G_SELLVALUE;
                            // Material refund = sell price / SOZAI_W, raised to at least 1. For
                            // example, 200 / 50 gives 4, and 30 / 50 gives 1.
                            int mmpow = Mathf.FloorToInt(GSD.G_SELLVALUE / GSD.SOZAI_W);
                            if (mmpow < 1)
                            {
                                mmpow = 1;
                            }
                            GSD.MAT_SELLVALUE = mmpow;

                            // Maps the category to a material slot (0→3, 1→4, 2→1, 3→0, 4→2, 5→5),
                            // which is also the index into MAT_IMGLIST.
                            switch (GSD.EQ_ELEM_GL)
                            {
                                case 0:
                                    matelem = 3;
                                    GSD.MAT_IMG.sprite = GSD.MAT_IMGLIST[3].sprite;
                                    GSD.MAT_URINE.text = mmpow.ToString();
                                    break;
                                case 1:
                                    matelem = 4;
                                    GSD.MAT_IMG.sprite = GSD.MAT_IMGLIST[4].sprite;
                                    GSD.MAT_URINE.text = mmpow.ToString();
                                    break;
                                case 2:
                                    matelem = 1;
                                    GSD.MAT_IMG.sprite = GSD.MAT_IMGLIST[1].sprite;
                                    GSD.MAT_URINE.text = mmpow.ToString();
                                    break;
                                case 3:
                                    matelem = 0;
                                    GSD.MAT_IMG.sprite = GSD.MAT_IMGLIST[0].sprite;
                                    GSD.MAT_URINE.text = mmpow.ToString();
                                    break;
                                case 4:
                                    matelem = 2;
                                    GSD.MAT_IMG.sprite = GSD.MAT_IMGLIST[2].sprite;
                                    GSD.MAT_URINE.text = mmpow.ToString();
                                    break;
                                case 5:
                                    matelem = 5;
                                    GSD.MAT_IMG.sprite = GSD.MAT_IMGLIST[5].sprite;
                                    GSD.MAT_URINE.text = mmpow.ToString();
                                    break;
                            }

                            if (GSD.WINDOW_FLG_GL == 0)
                            {
                                GSD.MAT_IMG2.transform.localScale = new Vector2(1, 1);
                                // Second refund = floor(refund / SOZAI_W2) + floor(level / 3). For
                                // example, 4 / 2 + 7 / 3 gives 2 + 2 = 4.
                                int resultv2 = Mathf.FloorToInt(mmpow / GSD.SOZAI_W2)+Mathf.FloorToInt(GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [GSD.INVNO_GL].PLUSVALUE/3);
                                if(GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [GSD.INVNO_GL].GATYA_FLG > 0){
                                    // Items with GATYA_FLG above 0 multiply it by g_mag ×
                                    // GATYA_FLG. For example, 4 × 2 × 1 gives 8.
                                    resultv2*=GSD.g_mag * GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [GSD.INVNO_GL].GATYA_FLG;
                                }
                                // A ranked item whose second refund worked out to 0 gets 2
                                // instead.
                                if(GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [GSD.INVNO_GL].EQRANK > 0 && resultv2 == 0){
                                    resultv2 = 2;
                                }
                                GSD.MAT_URINE2.text = resultv2.ToString();
                                GSD.MAT_SELLVALUE2 = resultv2;
                            }
                            else
                            {
                                // In other window modes, MAT_SELLVALUE2 stays at the 0 set at the
                                // start of the method.
                                GSD.MAT_IMG2.transform.localScale = new Vector2(0, 0);
                                GSD.MAT_URINE2.text = string.Empty;
                            }
                            GSD.K_NEED_MAT_ELEM = matelem;

                            // Equipped or locked items keep their price display but cannot be
                            // sold.
                            if (GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].EQFLG || GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].LOCKFLG)
                            {
                                GSD.SELLBTN_TR.localScale = new Vector2(0, 0);
                            }
                            else
                            {
                                GSD.SELLBTN_TR.localScale = new Vector2(1, 1);
                            }
                            StarSet(e_item.ITEM_RARE);
                        }
                        else
                        {
                            // Unsellable equipment leaves the material values at 0 and matelem at
                            // 0.
                            GSD.SELLBTN_TR.localScale = new Vector2(0, 0);
                            StarSet(e_item.ITEM_RARE);
                        }
                        GSD.SCBTN.localScale = new Vector2(0, 0);
                    }
                    else
                    {
                        GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETSHOWRESET();
                    }
                    // OOR_FLG is false when the index is inside the category list and true when it
                    // is past the end.
                    GSD.OOR_FLG = false;
                }
                else
                {
                    // Past the end of the list, the lock trigger and rank-up group are hidden and
                    // RU_RENSEINOBTN is shown.
                    GSD.LockTrigger.localScale = new Vector2(0, 0);
                    GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETSHOWRESET();
                    GSD.RANKUPGROUP.localScale = new Vector2(0, 0);
                    GSD.RU_RENSEINOBTN.localScale = new Vector2(1, 1);
                    GSD.OOR_FLG = true;
                }
                // Runs on every kind-1 call, including an empty or out-of-range slot, where both
                // arguments are still 0.
                GSD.COGL.GetComponent<SET_KYOUKA_RENSEI_SCRIPT>().SetFunc(matelem, eqvalue);
                break;
            case 2:
                // Same flow as kind 0, but the id comes from IDs and both the use and equip
                // buttons stay hidden.
                if (GSD.INVNO_GL < GSD.O_INV_LIST_GL.Count)
                {
                    ITEM_C oitem = GSD.ITEMDIC[GSD.O_INV_LIST_GL[GSD.INVNO_GL].IDs];
                    GSD.ITEMN_TEXT.text = oitem.ITEM_NAME;
                    GSD.ITEMID_GL = GSD.O_INV_LIST_GL[GSD.INVNO_GL].IDs;

                    GameObject.Find("IC" + GSD.ITEMID_GL).transform.localScale = new Vector2(1, 1.0f);

                    GSD.INVCOUNT_GL = GSD.O_INV_LIST_GL[GSD.INVNO_GL].COUNTv;
                    GSD.SETSUMEI_TEXT.text = oitem.ITEM_DETAIL;
                    GSD.NOURYOKU_TEXT.text = oitem.ITEM_VALUE.ToString();

                    GSD.OP1_TR.localScale = new Vector2(0, 0);
                    GSD.OP2_TR.localScale = new Vector2(0, 0);
                    GSD.OP3_TR.localScale = new Vector2(0, 0);

                    GSD.USEBTN_TR.localScale = new Vector2(0, 0);
                    GSD.EQBTN_TR.localScale = new Vector2(0, 0);

                    if (oitem.ITEM_SELL >= 0 && oitem.ITEM_SELL != 98765)
                    {
                        GSD.URINE.text = oitem.ITEM_SELL.ToString()+" G";
                        GSD.G_SELLVALUE = oitem.ITEM_SELL;
                        GSD.SELLBTN_TR.localScale = new Vector2(1, 1);
                    }
                    else
                    {
                        GSD.SELLBTN_TR.localScale = new Vector2(0, 0);
                    }
                    GSD.ITEM_SELL_GL = oitem.ITEM_SELL;
                    GSD.SCBTN.localScale = new Vector2(0, 0);
                    StarSet(oitem.ITEM_RARE);
                }
                else
                {
                    GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETSHOWRESET();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Shows the first starC of ten stars and hides the rest. For example, 3 shows indices 0 to 2,
    /// 0 or less hides all, and 10 or more shows all. GSTAR_LIST needs at least ten entries.
    /// </summary>
    public void StarSet(int starC)
    {
        for (int a = 0; a < 10; a++)
        {
            if (a < starC)
            {
                GSD.GSTAR_LIST[a].localScale = new Vector2(1, 1);
            }
            else
            {
                GSD.GSTAR_LIST[a].localScale = new Vector2(0, 0);
            }
        }
    }
}
