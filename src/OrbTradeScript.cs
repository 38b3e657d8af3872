/*
 * Trades gathered materials for rewards and converts orb fragments. MATERIAL_CHANGE takes an equal
 * Value from each of the six materials once MATERIAL_C_CHECK accepts it, then, by ITEMID, adds an
 * inventory item, grants a level-1 pet with two random options, or adds 10 legacy points;
 * afterwards it saves, plays a sound and refreshes the trade display. OChange turns each 10 of
 * PL_ORBK into one counted orb.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class OrbTradeScript : MonoBehaviour {
    public string ITEMID = string.Empty;
    /// <summary>
    /// Value is the per-material cost, and -1 means the item can no longer be bought; the two badge
    /// IDs overwrite it on every call, while other IDs use it as it stands.
    /// </summary>
    public int Value;
    public void MATERIAL_CHANGE()
    {
        if(ITEMID == "1001")
        {
            // The badge price grows with how many are owned: the owned count indexes the price
            // table.
            Value = GSD.GOLD_BADGE_TABLE[GSD.OTHERITEM_COUNT_CHECK("1001")];
        }

        if (ITEMID == "1002")
        {
            Value = GSD.EXP_BADGE_TABLE[GSD.OTHERITEM_COUNT_CHECK("1002")];
        }

        if (Value != -1)
        {
            if (GSD.MATERIAL_C_CHECK(Value))
            {
                if (ITEMID != "XXXX")
                {
                    if (ITEMID != "YYYY")
                    {

                        PLAYER_C.PL_GRASS = PLAYER_C.PL_GRASS - Value;
                        PLAYER_C.PL_WOOD = PLAYER_C.PL_WOOD - Value;
                        PLAYER_C.PL_CLOTH = PLAYER_C.PL_CLOTH - Value;
                        PLAYER_C.PL_IRON = PLAYER_C.PL_IRON - Value;
                        PLAYER_C.PL_STONE = PLAYER_C.PL_STONE - Value;
                        PLAYER_C.PL_SOUL = PLAYER_C.PL_SOUL - Value;
                        GSD.ITEM_INV_ADD(ITEMID, 1);
                    }
                    else
                    {
                        // The pet list holds at most 10; when it is full no materials are taken,
                        // but the save, sound and refresh below still run.
                        if (GSD.PET_INV_GL.Count < 10)
                        {
                            PLAYER_C.PL_GRASS = PLAYER_C.PL_GRASS - Value;
                            PLAYER_C.PL_WOOD = PLAYER_C.PL_WOOD - Value;
                            PLAYER_C.PL_CLOTH = PLAYER_C.PL_CLOTH - Value;
                            PLAYER_C.PL_IRON = PLAYER_C.PL_IRON - Value;
                            PLAYER_C.PL_STONE = PLAYER_C.PL_STONE - Value;
                            PLAYER_C.PL_SOUL = PLAYER_C.PL_SOUL - Value;

                            int op1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                            // Random.Range with int bounds excludes the maximum, so the +1 makes
                            // option values run from 1 to DROP_V_MAX inclusive.
                            int op1v = UnityEngine.Random.Range(1, GSD.OP_LIMIT_LIST_GL[op1].DROP_V_MAX + 1);
                            int op2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                            int op2v = UnityEngine.Random.Range(1, GSD.OP_LIMIT_LIST_GL[op2].DROP_V_MAX + 1);
                            int petno = GSD.COGL_SCRIPT.PET_SELECTRAND();

                            // The pet is added before the message is built, and PET_INVSAVE stores
                            // the pet list apart from PL_SAVE.
                            GSD.PET_INV_GL.Add(new PET_INV_C(petno, 1, op1, op1v, op2, op2v, 0));
                            PET_C pt = GSD.PETDIC[petno];
                            string w = "以下のペットを獲得！\n" +
                                "・" + pt.PETNAME + " Lv." + 1 + "\n" +
                                "基礎効果:" + string.Format(GSD.OP_LIST_GL[pt.PET_BASEOP_NO], pt.PET_BASEOP_VALUE.ToString()) + "\n" +
                                "効果1:" + string.Format(GSD.OP_LIST_GL[op1], op1v.ToString()) + "\n" +
                                "効果2:" + string.Format(GSD.OP_LIST_GL[op2], op2v.ToString());
                            GSD.COGL_SCRIPT.IWindowShow(w, true);
                            PLAYER_C.PET_INVSAVE();
                        }
                        else
                        {
                            GSD.COGL_SCRIPT.IWindowShow("ペットは10匹以上持つことができません。ペット画面でペットのアイコンをタップすることで逃がすことができます。", true);
                        }
                    }
                }
                else
                {
                    // Here the six materials buy 10 legacy points, added to both PL_LEGACY and
                    // PL_LEGACY_ALL.
                    PLAYER_C.PL_GRASS = PLAYER_C.PL_GRASS - Value;
                    PLAYER_C.PL_WOOD = PLAYER_C.PL_WOOD - Value;
                    PLAYER_C.PL_CLOTH = PLAYER_C.PL_CLOTH - Value;
                    PLAYER_C.PL_IRON = PLAYER_C.PL_IRON - Value;
                    PLAYER_C.PL_STONE = PLAYER_C.PL_STONE - Value;
                    PLAYER_C.PL_SOUL = PLAYER_C.PL_SOUL - Value;
                    PLAYER_C.PL_LEGACY = PLAYER_C.PL_LEGACY + 10;
                    PLAYER_C.PL_LEGACY_ALL = PLAYER_C.PL_LEGACY_ALL + 10;
                }
                PLAYER_C.PL_SAVE();
                GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
                GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();

                // A badge purchase changes the owned count, so both badge price labels are read
                // again from the tables to show the next price.
                if(ITEMID == "1001" || ITEMID == "1002")
                {
                    GameObject.Find("OTRITEM0/MATERIAL/ItemValueCount").GetComponent<Text>().text = GSD.GOLD_BADGE_TABLE[GSD.OTHERITEM_COUNT_CHECK("1001")].ToString();
                    GameObject.Find("OTRITEM1/MATERIAL/ItemValueCount").GetComponent<Text>().text = GSD.EXP_BADGE_TABLE[GSD.OTHERITEM_COUNT_CHECK("1002")].ToString();
                }
            }
            else
            {
                GSD.COGL_SCRIPT.InstantText("素材が不足しています。");
            }
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("これ以上購入できません。");
        }
    }

    public void OChange()
    {
        // Nothing happens below 10 fragments or while ITEMSTORE_INITIALIZE_FLG is set.
        if (PLAYER_C.PL_ORBK >= 10 && AppCStatic.ITEMSTORE_INITIALIZE_FLG == false)
        {
            int haitta = 0;
            // Takes 10 per pass and keeps the remainder: 37 gives haitta 3 and leaves 7.
            while (true)
            {
                PLAYER_C.PL_ORBK = PLAYER_C.PL_ORBK - 10;
                haitta++;
                if (PLAYER_C.PL_ORBK < 10) { break; }
            }
            string w = "オーブを" + haitta + "個獲得しました。";
            GSD.COGL.GetComponent<SmallWindowScript>().WindowShow(w);
            haitta = 0;

            GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
            PLAYER_C.PL_SAVE();
            GameObject.Find("ContinueOBJ").GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
        }

    }
}
