/*
 * Builds three static lists of SKILL_DETAIL entries, each holding a rank, base value, increase
 * rate and cost, passed in that constructor order.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Numerics;
using System.Collections.Generic;

public static class SKILL_C
{
	//スキルのレアリティ毎の、数値（属性・攻撃力）、THPによる増加量、消費SP
	public static List<SKILL_DETAIL> DETAIL_ATK_LIST;
	public static List<SKILL_DETAIL> DETAIL_HL_LIST;
	public static List<SKILL_DETAIL> DETAIL_PS_LIST;
	/// <summary>
	/// The lists stay null until this runs; each call replaces them with new lists of four, three
	/// and three entries, whose order fixes their indexes.
	/// </summary>
	public static void SETSKILLDETAIL(){

		DETAIL_ATK_LIST = new List<SKILL_DETAIL> ();
		DETAIL_HL_LIST = new List<SKILL_DETAIL> ();
		DETAIL_PS_LIST = new List<SKILL_DETAIL> ();

		DETAIL_ATK_LIST.Add (new SKILL_DETAIL (1, 80f, 0.02f, 0.5f));//そよ風のナイフ
		DETAIL_ATK_LIST.Add (new SKILL_DETAIL (1, 400f, 0.3f, 3f));//火炎弾
		DETAIL_ATK_LIST.Add (new SKILL_DETAIL (2, 180f, 0.2f, 15f));//貫通矢
		DETAIL_ATK_LIST.Add (new SKILL_DETAIL (4, 120f, 0.6f, 20f));//流星弾

		DETAIL_HL_LIST.Add (new SKILL_DETAIL (1, 100f, 1.2f, 3f));//神救の弾丸
		DETAIL_HL_LIST.Add (new SKILL_DETAIL (3, 10f, 1f, 15f));//小回復
		DETAIL_HL_LIST.Add (new SKILL_DETAIL (15, 60f, 0.01f, 25f));//紅色のヒールスフィア

		// These entries have base value and cost 0, so only their rank and rate differ.
		DETAIL_PS_LIST.Add (new SKILL_DETAIL (1, 0f, 1f, 0f));//反撃
		DETAIL_PS_LIST.Add (new SKILL_DETAIL (1, 0f, 1f, 0f));//自己回復
		DETAIL_PS_LIST.Add (new SKILL_DETAIL (7, 0f, 0.02f, 0f));//自身へ付加


	}
}

//スキルの係数と消費SPのデータ
public class SKILL_DETAIL{
	public int rank;
	public float basev;
	public float iryokuzoukati;
	public float syouhitp;

	/// <summary>
	/// moto and zouka are stored as basev and iryokuzoukati.
	/// </summary>
	public SKILL_DETAIL(int rank,float moto,float zouka,float syouhitp){
		this.rank = rank;
		this.basev = moto;
		this.iryokuzoukati = zouka;
		this.syouhitp = syouhitp;
	}



}
