/*
 * Fills and closes the equipment detail window for the item held in psc. EQTAP runs only when
 * EQALL_FLG is 0 or 1 and ITEMSHOW accepts the item ID; it then styles the name by rank, picks a
 * stat format by equipment element, shows one star per rarity, and writes name, stat, effects,
 * description and icon into the shared eg_ItemText slots 0 to 6 and the window's image.
 */
using UnityEngine;
using UnityEngine.UI;

public class PASSYEQDetailBtnScript : MonoBehaviour
{
    public PASSY_C psc;

    public void EQTAP()
    {
        if (GSD.EQALL_FLG == 0 || GSD.EQALL_FLG == 1)
        {
            if (GSD.ITEMSHOW(psc.ITEMID))
            {
                GSD.EQDETAILWND.SetActive(true);
                string opstring = string.Empty;

                // strongrat scales the stat by rank: 1.0 for rank 0, 1.3 for 1, 1.5 for 2; any
                // other rank keeps 1.0 and leaves the name styling from the previous display.
                float strongrat = 1.0f;
                switch (psc.ITEM_RANK)
                {
                    case 0:
                        GSD.eg_ItemText[0].color = new Color(0.2f, 0.2f, 0.2f);
                        GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.NULLSP;
                        GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
                        GSD.eg_ItemText[0].GetComponent<Outline>().enabled = false;
                        strongrat = 1.0f;
                        break;
                    case 1:
                        GSD.eg_ItemText[0].color = new Color(0.25f, 0.2f, 1.0f);
                        GSD.eg_ItemText[0].GetComponent<Outline>().enabled = true;
                        GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.RARESP;
                        GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
                        GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = true;
                        strongrat = 1.3f;
                        break;
                    case 2:
                        GSD.eg_ItemText[0].color = new Color(0.8f, 0.3f, 0.3f);
                        GSD.eg_ItemText[0].GetComponent<Outline>().enabled = true;
                        GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.LEGESP;
                        GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
                        GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = true;
                        strongrat = 1.5f;
                        break;
                }

                // Elements 1 and 2 both show defense; an element outside 0 to 5 leaves opstring
                // empty, so slot 1 ends up blank.
                switch (GSD.ITEMDIC[psc.ITEMID].ITEM_EQ_ELEM)
                {
                    case 0:
                        opstring = "攻撃力 + {0}";
                        break;
                    case 1:
                        opstring = "防御力 + {0}";
                        break;
                    case 2:
                        opstring = "防御力 + {0}";
                        break;
                    case 3:
                        opstring = "命中 + {0}";
                        break;
                    case 4:
                        opstring = "回避 + {0}";
                        break;
                    case 5:
                        opstring = "追加ダメージ + {0}％";
                        break;
                    default:
                        break;
                }

                ITEM_C item = GSD.ITEMDIC[psc.ITEMID];

                int starc = item.ITEM_RARE;

                // Ten star segments are looked up by path; the first ITEM_RARE are shown at full
                // scale and the rest hidden at zero scale, so a rarity of 3 shows stars 0 to 2.
                for (int x = 0; x < 10; x++)
                {
                    if (x < starc)
                    {
                        GameObject.Find("EQD_GoldStarOBJ/SFLGMENT" + x).transform.localScale = new Vector2(1, 1);
                    }
                    else
                    {
                        GameObject.Find("EQD_GoldStarOBJ/SFLGMENT" + x).transform.localScale = new Vector2(0, 0);
                    }
                }

                // Stat = floor((base + plus level × per-level gain) × rank ratio); e.g. base 10,
                // plus 3 and gain 2 at rank 1 gives floor(16 × 1.3) = 20.
                int strw = Mathf.FloorToInt((item.ITEM_VALUE + psc.ITEMPLUS * item.ITEM_STRONG_ADD) * strongrat);
                if (psc.ITEMPLUS == 0)
                {
                    GSD.eg_ItemText[0].text = item.ITEM_NAME;
                }
                else
                {
                    // A negative plus level already carries its minus sign from ToString, so only
                    // positive levels get an explicit +.
                    if (psc.ITEMPLUS < 0)
                    {
                        GSD.eg_ItemText[0].text = item.ITEM_NAME + psc.ITEMPLUS.ToString();
                    }
                    else
                    {
                        GSD.eg_ItemText[0].text = item.ITEM_NAME + "+" + psc.ITEMPLUS.ToString();
                    }
                }
                GSD.eg_ItemText[1].text = string.Format(opstring, strw.ToString());
                // A negative stat would read as "+ -5", so the plus sign is stripped from the
                // formatted line.
                if (strw < 0)
                {
                    GSD.eg_ItemText[1].text = GSD.eg_ItemText[1].text.Replace("+", string.Empty);
                }

                // Only when ITEMELEM is 1 are the unique effect and the three rolled effects
                // shown; otherwise every effect line shows a dash.
                if (psc.ITEMELEM == 1)
                {
                    GSD.eg_ItemText[2].text = "固有効果:" + string.Format(GSD.OP_LIST_GL[item.ITEM_UQ_OPNO], item.ITEM_UQ_VALUE.ToString());
                    if (item.ITEM_UQ_VALUE < 0)
                    {
                        GSD.eg_ItemText[2].text = GSD.eg_ItemText[2].text.Replace("+", string.Empty);
                    }
                    GSD.eg_ItemText[3].text = "効果1:" + string.Format(GSD.OP_LIST_GL[psc.ITEM_OP1], psc.ITEM_OP1v.ToString());
                    GSD.eg_ItemText[4].text = "効果2:" + string.Format(GSD.OP_LIST_GL[psc.ITEM_OP2], psc.ITEM_OP2v.ToString());
                    GSD.eg_ItemText[5].text = "効果3:" + string.Format(GSD.OP_LIST_GL[psc.ITEM_OP3], psc.ITEM_OP3v.ToString());
                }
                else
                {
                    GSD.eg_ItemText[2].text = "固有効果: - ";
                    GSD.eg_ItemText[3].text = "効果1: - ";
                    GSD.eg_ItemText[4].text = "効果2: - ";
                    GSD.eg_ItemText[5].text = "効果3: - ";
                }
                GSD.eg_ItemText[6].text = item.ITEM_DETAIL;

                if (psc.ITEMELEM == 1 && item.ITEM_EQ_ELEM == 0)
                {
                    // Attack equipment (element 0) with ITEMELEM 1 also gets its base speed
                    // appended, formatted to two decimals.
                    GSD.eg_ItemText[6].text = item.ITEM_DETAIL + "\n" + "[基本速度:" + item.ITEM_SPD.ToString("F2") + "秒]";
                }

                // The icon reuses the sprite from the ITEMICONDIC entry for the same item ID.
                GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_img").GetComponent<Image>().sprite = GSD.ITEMICONDIC[psc.ITEMID].ICON_IMG.sprite;
            }
        }
    }
    /// <summary>
    /// Hides the window opened by EQTAP; the slot texts keep their values.
    /// </summary>
    public void EQWNDCLOSE()
    {
        GSD.EQDETAILWND.SetActive(false);
    }
}
