/*
 * Switches the trade screen between its three tabs by BTNNO, showing one entry of GSD.TRADE_TAB_GL
 * and hiding the other two. Tab 1 also fills its seconds and bag-size texts and sets the material
 * prices of two LegacyTradeScript buttons from lookup tables. Tab 2 shows badge prices indexed by
 * how many of items 1001 and 1002 are held.
 */
using UnityEngine;

public class TradeMenuChangeScript : MonoBehaviour {

 	public int BTNNO = 0;

	public void Change()
	{
		GSD.kirikaeAudio.Play();

 		switch(BTNNO)
		{
			case 0:
				GSD.TRADE_TAB_GL[0].SetActive(true);
				GSD.TRADE_TAB_GL[1].SetActive(false);
				GSD.TRADE_TAB_GL[2].SetActive(false);
				break;
			case 1:
				GSD.TRADE_TAB_GL[1].SetActive(true);
				GSD.TRADE_TAB_GL[0].SetActive(false);
				GSD.TRADE_TAB_GL[2].SetActive(false);
				// Shows MOBPOPUP minus PL_ADDPOP with one decimal, e.g. 5 - 0.3 gives "4.7 秒".
				UnityEngine.GameObject.Find("PopValueT").GetComponent<UnityEngine.UI.Text>().text =((float)GSD.MOBPOPUP -(float)PLAYER_C.PL_ADDPOP).ToString("F1") + " 秒";
				UnityEngine.GameObject.Find("PopValueK").GetComponent<UnityEngine.UI.Text>().text = "現在" + PLAYER_C.PL_EQINVSIZE.ToString();
				int ka = 0;
				// The bag price table is indexed by size above 10, e.g. PL_EQINVSIZE 14 reads
				// L_KABAN_TABLE[4].
				ka = (int)PLAYER_C.PL_EQINVSIZE -10;
				UnityEngine.GameObject.Find("LTRITEM2/BuyBTN").GetComponent<LegacyTradeScript>().Svalue = GSD.L_KABAN_TABLE[ka];
				UnityEngine.GameObject.Find("LTRITEM2/MATERIAL/IMG01/Count").GetComponent<UnityEngine.UI.Text>().text = " x " +  GSD.L_KABAN_TABLE[ka];
				// PL_ADDPOP is scaled by 10 and rounded to an index, e.g. 0.3 gives
				// L_YOBI_TABLE[3]. Rounding keeps float error such as 2.9999 from falling to the
				// index below.
				ka = Mathf.RoundToInt((float)PLAYER_C.PL_ADDPOP * 10);
				UnityEngine.GameObject.Find("LTRITEM6/BuyBTN").GetComponent<LegacyTradeScript>().Svalue = GSD.L_YOBI_TABLE[ka];
				UnityEngine.GameObject.Find("LTRITEM6/MATERIAL/IMG01/Count").GetComponent<UnityEngine.UI.Text>().text = " x " +  GSD.L_YOBI_TABLE[ka];
				break;
			case 2:
				GSD.TRADE_TAB_GL[0].SetActive(false);
				GSD.TRADE_TAB_GL[1].SetActive(false);
				GSD.TRADE_TAB_GL[2].SetActive(true);
				UnityEngine.GameObject.Find("OTRITEM0/MATERIAL/ItemValueCount").GetComponent<UnityEngine.UI.Text>().text = GSD.GOLD_BADGE_TABLE[GSD.OTHERITEM_COUNT_CHECK("1001")].ToString();
				UnityEngine.GameObject.Find("OTRITEM1/MATERIAL/ItemValueCount").GetComponent<UnityEngine.UI.Text>().text = GSD.EXP_BADGE_TABLE[GSD.OTHERITEM_COUNT_CHECK("1002")].ToString();
				break;
		}
	}
}
