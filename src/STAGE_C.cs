/*
 * Plain holder for the eight stage fields below; the eight-argument constructor copies them in
 * order, and the parameterless one leaves them at 0 and null.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Numerics;

public class STAGE_C : MonoBehaviour
{
	public int S_NO;
	public string S_NAME;
	public int S_CLEAR_FLG;
	public int FIELD_CNT;
	public int LV_MIN;
	public int LV_MAX;
	public int BOSS_POP_F;
	public int DROP_PER;

	public STAGE_C (int sno, string sn, int cflg, int fcount, int lvmin, int lvmax, int bf, int dper)
	{
		S_NO = sno;
		S_NAME = sn;
		S_CLEAR_FLG = cflg;
		FIELD_CNT = fcount;
		LV_MIN = lvmin;
		LV_MAX = lvmax;
		BOSS_POP_F = bf;
		DROP_PER = dper;
	}

	public STAGE_C ()
	{
	}
}
