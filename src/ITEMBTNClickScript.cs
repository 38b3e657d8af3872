using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tab button of the bag window. The same script sits on CITEMBTN (consumables), EQITEMBTN
/// (equipment) and OITEMBTN (other items); the tab is the button it is on, found through the
/// transforms kept in GSD.
/// </summary>
public class ITEMBTNClickScript : MonoBehaviour
{
	public void Wclick()
	{
		int tab = 0;
		if (transform == GSD.EQITEMBTN_GL)
		{
			tab = 1;
		}
		else if (transform == GSD.OITEMBTN_GL)
		{
			tab = 2;
		}

		if (GSD.kirikaeAudio != null)
		{
			GSD.kirikaeAudio.Play();
		}

		//選択中のアイテムを解除
		GSD.EQIconOFF();
		GSD.INVBUFF_CLEAR();
		GSD.INVELEMENT_GL = tab;
		GSD.CNO_GL = tab;

		//選んだタブのリストだけを表示（Findで探せるよう非アクティブにはしない）
		GameObject.Find("CITEMPANEL").transform.localScale = tab == 0 ? new Vector2(1, 1) : new Vector2(0, 0);
		GameObject.Find("EQITEMPANEL").transform.localScale = tab == 1 ? new Vector2(1, 1) : new Vector2(0, 0);
		GameObject.Find("OITEMPANEL").transform.localScale = tab == 2 ? new Vector2(1, 1) : new Vector2(0, 0);

		SET_INVENTRY_SCRIPT sis = GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>();
		Text bagsize = GameObject.Find("NOWBAGSIZE").GetComponent<Text>();
		switch (tab)
		{
			case 0:
				sis.SETCONSUMEINV();
				bagsize.text = GSD.C_INV_LIST_GL.Count.ToString() + " / " + PLAYER_C.PL_INVSIZE.ToString();
				break;
			case 1:
				sis.SETEQUIPINV(GSD.EQ_ELEM_GL);
				bagsize.text = GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL].Count.ToString() + " / " + ((int)PLAYER_C.PL_EQINVSIZE).ToString();
				break;
			case 2:
				sis.SETOTHERINV();
				bagsize.text = GSD.O_INV_LIST_GL.Count.ToString() + " / " + PLAYER_C.PL_INVSIZE.ToString();
				break;
		}

		//一括売却は普通のカバン(WINDOW_FLG_GL 0)の装備タブだけ
		GameObject.Find("ALLSELLBTN").transform.localScale = (tab == 1 && GSD.WINDOW_FLG_GL == 0) ? new Vector2(1, 1) : new Vector2(0, 0);
	}
}
