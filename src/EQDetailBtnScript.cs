/*
 * Fills the equipment detail window for the tapped entry. Static data comes from GSD.ITEMDIC and
 * the icon from GSD.ITEMICONDIC, both keyed by ITEMID. Plus level, rarity and the three options
 * come from this component's fields. The method sets rarity styling, the star row, the name, the
 * computed main stat, the unique and extra effects, and the description; EQWNDCLOSE only hides the
 * window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class EQDetailBtnScript : MonoBehaviour {

	public string ITEMID;
	public int ITEMPLUS;
	public int ITEMRARE;

	public int OP1;
	public int OP1v;
	public int OP2;
	public int OP2v;
	public int OP3;
	public int OP3v;

	public int RECNT;

	public void EQTAP() {

		if(GSD.EQALL_FLG == 1 && GSD.ITEMSHOW(ITEMID)) {

			GSD.EQDETAILWND.SetActive(true);

			string bas = string.Empty;
			float mag = 1f;

			// ITEMRARE chooses the name colour, the badge sprite and the stat multiplier mag. Any
			// value other than 0, 1 or 2 keeps the previous styling and leaves mag at 1. Disabling
			// and then re-enabling the Animator restarts the name animation.
			switch (ITEMRARE) {

			case 0:

				GSD.eg_ItemText[0].color = new Color(0.2f, 0.2f, 0.2f);
				GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.NULLSP;
				GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
				GSD.eg_ItemText[0].GetComponent<Outline>().enabled = false;
				mag = 1f;
				
				break;

			case 1:

				GSD.eg_ItemText[0].color = new Color(0.25f, 0.2f, 1f);
				GSD.eg_ItemText[0].GetComponent<Outline>().enabled = true;
				GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.RARESP;
				GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
				GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = true;
				mag = GSD.RARE_MAG;

				break;

			case 2:

				GSD.eg_ItemText[0].color = new Color(0.8f, 0.3f, 0.3f);
				GSD.eg_ItemText[0].GetComponent<Outline>().enabled = true;
				GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_elemimg").GetComponent<Image>().sprite = GSD.LEGESP;
				GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = false;
				GSD.eg_ItemText[0].gameObject.GetComponent<Animator>().enabled = true;

				mag = GSD.LEGE_MAG;

				break;

			}

			// An ITEM_EQ_ELEM outside 0 to 5 leaves bas empty, so the stat line comes out blank.
			switch (GSD.ITEMDIC[ITEMID].ITEM_EQ_ELEM) {

			case 0:

				bas = "攻撃力 + {0}";

				break;

			case 1:

				bas = "防御力 + {0}";

				break;

			case 2:

				bas = "防御力 + {0}";

				break;

			case 3:

				bas = "命中 + {0}";

				break;

			case 4:

				bas = "回避 + {0}";
				break;

			case 5:

				bas = "追加ダメージ + {0}％";

				break;

			}

			ITEM_C item = GSD.ITEMDIC[ITEMID];

			int rank = item.ITEM_RARE;

			// Shows the first ITEM_RARE of the ten star fragments and hides the rest; a rank above
			// 10 shows all ten.
			for(int ranki = 0; ranki < 10; ranki++) {
				if(ranki < rank) {
					GameObject.Find("EQD_GoldStarOBJ/SFLGMENT" + ranki.ToString()).transform.localScale = new Vector2(1f,1f);
				} else {
					GameObject.Find("EQD_GoldStarOBJ/SFLGMENT" + ranki.ToString()).transform.localScale = new Vector2(0f,0f);
				}
			}

			// The base value plus the per-plus bonus, scaled by rarity and floored. For example,
			// value 10, ITEM_STRONG_ADD 2, plus 3 and mag 1.5 give floor(16 × 1.5) = 24.
			int EQITEM_VALUE_NOW = Mathf.FloorToInt((item.ITEM_VALUE + (ITEMPLUS * item.ITEM_STRONG_ADD)) * mag);

			if(ITEMPLUS == 0) {

				GSD.eg_ItemText[0].text = item.ITEM_NAME;

			} else if(ITEMPLUS < 0) {

				// A negative plus value already carries its minus sign, so no "+" is inserted.
				GSD.eg_ItemText[0].text = item.ITEM_NAME + ITEMPLUS.ToString();

			} else {

				GSD.eg_ItemText[0].text = item.ITEM_NAME + "+" + ITEMPLUS.ToString();

			}

			GSD.eg_ItemText[1].text = string.Format(bas, EQITEM_VALUE_NOW.ToString());

			// Removes the "+" from the template so a negative value reads as a plain minus instead
			// of "+ -5".
			if(EQITEM_VALUE_NOW < 0) {

				GSD.eg_ItemText[1].text = GSD.eg_ItemText[1].text.Replace("+",string.Empty);

			}

			if(GSD.OPBOOLCHECK(item.ITEM_UQ_OPNO)) {

				GSD.eg_ItemText[2].text = "固有効果:" + string.Format(GSD.OP_LIST_GL[item.ITEM_UQ_OPNO],item.ITEM_UQ_VALUE.ToString());

				if(item.ITEM_UQ_VALUE < 0) {

					GSD.eg_ItemText[2].text = GSD.eg_ItemText[2].text.Replace("+",string.Empty);

				}

			} else {

				GSD.eg_ItemText[2].text = "固有効果:なし";

			}


			if(GSD.OPBOOLCHECK(OP1)) {

				GSD.eg_ItemText[3].text = "効果1:" + string.Format(GSD.OP_LIST_GL[OP1],OP1v.ToString());

			} else {

				GSD.eg_ItemText[3].text = "効果1:なし";

			}

			if(GSD.OPBOOLCHECK(OP2)) {

				GSD.eg_ItemText[4].text = "効果2:" + string.Format(GSD.OP_LIST_GL[OP2],OP2v.ToString());

			} else {

				GSD.eg_ItemText[4].text = "効果2:なし";

			}

			if(GSD.OPBOOLCHECK(OP3)) {

				GSD.eg_ItemText[5].text = "効果3:" + string.Format(GSD.OP_LIST_GL[OP3],OP3v.ToString());

			} else {

				GSD.eg_ItemText[5].text = "効果3:なし";

			}

			GSD.eg_ItemText[6].text = item.ITEM_DETAIL;

			// Only element 0 items, which use the attack template, get the base speed line, shown
			// with two decimals.
			if(item.ITEM_EQ_ELEM == 0) {

				GSD.eg_ItemText[6].text = item.ITEM_DETAIL + "\n[基本速度:" + item.ITEM_SPD.ToString("F2") + "秒]";

			}

			ITEM_ICON_C itemicon = GSD.ITEMICONDIC[ITEMID];

			GSD.eg_ItemText[0].gameObject.transform.parent.FindChild("eg_img").GetComponent<Image>().sprite = itemicon.ICON_IMG.sprite;

		} else {

		}
	}

	public void EQWNDCLOSE() {
		GSD.EQDETAILWND.SetActive(false);
	}
}
