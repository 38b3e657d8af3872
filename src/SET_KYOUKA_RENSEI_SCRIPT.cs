using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Works out and shows the cost and success chance of enhancing (強化) or refining (錬成) the item
/// picked in the bag. EQ_KYOUKA_SCRIPT and EQ_RENSEI_SCRIPT read the results from GSD.
/// </summary>
public class SET_KYOUKA_RENSEI_SCRIPT : MonoBehaviour
{
	/// <summary>
	/// material is the item's material index (0 grass .. 5 soul) and value its shown stat, as
	/// InvSetTextScript passes them; GSD.K_NOW_PLUS_VALUE holds the item's plus. Any material
	/// outside 0-5 (WindowScript passes 8, -1), or a tap past the end of the list (OOR_FLG), resets
	/// the panel. WINDOW_FLG_GL 1 is the enhance bag, 2 the refine bag.
	/// </summary>
	public void SetFunc(int material, int value)
	{
		bool sel = material >= 0 && material <= 5 && !GSD.OOR_FLG;

		if (sel)
		{
			int plus = GSD.K_NOW_PLUS_VALUE;
			if (plus < 0)
			{
				plus = 0;
			}
			//必要素材：+1ごとにNEED_MAT_W個、さらに装備の能力値のNEED_MAT_W分の1
			//例：能力値30の+4は 3*5 + 30/3 = 25個
			GSD.K_NEED_MAT_COUNT = GSD.NEED_MAT_W * (plus + 1) + Mathf.Abs(value) / GSD.NEED_MAT_W;
			//必要グロウストーン：1個、+NEED_GROW_W(30)ごとに1個増える
			GSD.K_NEED_GROW_COUNT = 1 + Mathf.FloorToInt(plus / GSD.NEED_GROW_W);

			float per;
			if (GSD.WINDOW_FLG_GL == 2 && GSD.RENSEI_FLG_GL == 3)
			{
				//等級強化：巻物を足す前の基礎確率（EQRankupScriptが巻物1枚ごとに5％足す）
				per = GSD.EQP_BASE;
			}
			else if (GSD.WINDOW_FLG_GL == 2)
			{
				//錬成：石の説明にある基礎確率100％
				per = 100f;
			}
			else
			{
				//強化：+1ごとに1％下がり、強化技術Lvが1上がるごとに2％戻る（1％～100％）
				per = 100f - plus + 2f * (PLAYER_C.SHOP_KYOUKALV - 1);
				if (per > 100f)
				{
					per = 100f;
				}
				if (per < 1f)
				{
					per = 1f;
				}
			}
			GSD.K_END_PERCENT = per;

			GSD.K_MAT_IMG.sprite = GSD.MAT_IMGLIST[material].sprite;
			GSD.K_MAT_NEED_V1.text = GSD.K_NEED_MAT_COUNT.ToString();
			GSD.K_MAT_NEED_V2.text = ((int)GSD.K_NEED_GROW_COUNT).ToString();
			GSD.SUC_P_VALUE.text = per.ToString("F") + "％";
			//成功1回で上がる能力値
			GSD.SUC_A_VALUE.text = "+" + ((float)GSD.K_UP_VALUE).ToString("F");
			GSD.RSUC_P_VALUE.text = per.ToString("F") + "％";
		}
		else
		{
			GSD.K_NEED_MAT_COUNT = 0;
			GSD.K_NEED_GROW_COUNT = 0;
			GSD.K_END_PERCENT = 0f;

			//8番は何も選んでいないときの素材画像
			GSD.K_MAT_IMG.sprite = GSD.MAT_IMGLIST[8].sprite;
			GSD.K_MAT_NEED_V1.text = string.Empty;
			GSD.K_MAT_NEED_V2.text = string.Empty;
			GSD.SUC_P_VALUE.text = string.Empty;
			GSD.SUC_A_VALUE.text = string.Empty;
			GSD.RSUC_P_VALUE.text = string.Empty;
		}

		//強化カバン：選んだら強化ボタン、選んでいなければ「選択なし」ボタン
		bool kyouka = GSD.WINDOW_FLG_GL == 1;
		GSD.KYOUKASPACE.localScale = kyouka ? new Vector2(1, 1) : new Vector2(0, 0);
		GSD.KYOUKABTN_TR.localScale = (kyouka && sel) ? new Vector2(1, 1) : new Vector2(0, 0);
		GSD.KYOUKANOBTN_TR.localScale = (kyouka && !sel) ? new Vector2(1, 1) : new Vector2(0, 0);

		//錬成カバン：等級強化(3)はRANKUPGROUP、それ以外は錬成ボタン
		if (GSD.WINDOW_FLG_GL == 2)
		{
			if (GSD.RENSEI_FLG_GL == 3)
			{
				GSD.RANKUPGROUP.localScale = sel ? new Vector2(1, 1) : new Vector2(0, 0);
				GSD.RU_RENSEINOBTN.localScale = sel ? new Vector2(0, 0) : new Vector2(1, 1);
			}
			else
			{
				GSD.RENSEIBTN_TR.localScale = sel ? new Vector2(1, 1) : new Vector2(0, 0);
				GSD.RENSEINOBTN_TR.localScale = sel ? new Vector2(0, 0) : new Vector2(1, 1);
			}
		}
	}
}
