using UnityEngine;
using System.Collections.Generic;

//モンスター図鑑（ステージ毎のモンスターとプレハブ）
public static class STAGE_Static {

	/// <summary>
	/// Fills GSD.MOBDIC and GSD.MOBRES_LIST_GL. Runs after STAGE_GET, and builds the monsters of
	/// each stage from that stage's entry: two ordinary monsters (MOB_ELEM 0, and 1 which drops
	/// double materials) and the boss (MOB_ELEM 2). Stats are set from the stage's LV_MIN;
	/// MobMainScript then grows HP and EXP with each monster's level. The beast's attacks can
	/// poison and the boss's can stun (PLayerScript reads attack element 1 as poison, 2 as stun).
	/// </summary>
	public static void MOBGET(){
		GSD.MOBDIC = new List<MOB_C> ();
		GSD.MOBRES_LIST_GL = new Dictionary<string, GameObject> ();

		//通常ステージ：MOB_AREA = ステージ番号(1～)
		for (int i = 0; i < GSD.STAGE_LIST_GL.Count; i++) {
			STAGE_SET ("M" + (i + 1).ToString ("00"), GSD.STAGE_LIST_GL [i], i + 1, 0);
		}
		//特殊ステージ：MOB_AREA_SP = 特殊ステージ番号(1～)
		for (int i = 0; i < GSD.STAGE_SP_LIST_GL.Count; i++) {
			STAGE_SET ("SP" + (i + 1).ToString (), GSD.STAGE_SP_LIST_GL [i], 0, i + 1);
		}
	}

	private static void STAGE_SET(string idhead, STAGE_C st, int area, int areasp){
		int lv = st.LV_MIN;
		//                 ID          名前                   種類 基礎HP HP/Lv 攻撃倍率 防御倍率 攻撃間隔 攻撃属性 属性確率
		MOB_ADD (idhead + "_0", st.S_NAME + "の魔物", 0, 20, 10, 1f, 1f, 2f, 0, 0, lv, area, areasp);
		MOB_ADD (idhead + "_1", st.S_NAME + "の魔獣", 1, 30, 15, 1f, 1.5f, 2f, 1, 10, lv, area, areasp);
		MOB_ADD (idhead + "_B", st.S_NAME + "の主", 2, 100, 50, 1.5f, 1.5f, 1.5f, 2, 10, lv, area, areasp);
	}

	private static void MOB_ADD(string id, string name, int elem, long bhp, long hp, float atkmag, float defmag, float spd,
	                            int atkelem, int atkper,
	                            int lv, int area, int areasp){
		//ボスは経験値とゴールドが5倍
		int mag = (elem == 2) ? 5 : 1;
		GSD.MOBDIC.Add (new MOB_C (id, name, elem, bhp, hp,
			Mathf.FloorToInt ((10 + lv) * atkmag),	//攻撃力
			Mathf.FloorToInt ((lv / 2) * defmag),	//防御力
			30 + lv,								//命中
			lv / 2,									//回避
			5, 0,									//クリティカル(％)、プレイヤーのクリティカル減少
			1f, spd,								//ダメージ倍率、攻撃間隔(秒)
			atkelem, atkper, 1f,					//攻撃属性(1:毒 2:スタン)、属性確率(％)、ダメージ補正
			10 * mag, (3 + lv) * mag,				//基礎経験値、経験値/Lv
			(5 + lv * 2) * mag,						//ゴールド
			area, areasp));

		GameObject prefab = (GameObject)Resources.Load ("MOB/" + id);
		GSD.MOBRES_LIST_GL.Add (id, prefab);
	}
}
