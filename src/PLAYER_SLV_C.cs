/*
 * Keeps three int arrays of SKILL_ALL_COUNT skill levels and stores each one as a comma-separated
 * string under its own PlayerPrefs key. SLV_LOAD must run before SLV_SAVE, because the arrays are
 * created only there and saving reads SKILL_ALL_COUNT entries from each.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Numerics;
using System;

//プレイヤーのスキルレベルを保存、ロード
public static class PLAYER_SLV_C {

	public static int[] S_ATK_ARRAY ;
	public static int[] S_HL_ARRAY ;
	public static int[] S_PS_ARRAY ;

	public static void SLV_SAVE(){
		//データ消去後はセーブしない
		if (!GSD.END_FLG) {
			string Result = string.Empty;
			for (int i = 0; i < GSD.SKILL_ALL_COUNT; i++) {
				Result += S_ATK_ARRAY [i].ToString () + ",";
			}
			// Drops the trailing comma, so levels 1, 1 and 0 are stored as 1,1,0.
			Result = Result.Substring (0, Result.Length - 1);
			PlayerPrefs.SetString ("S_ATK_ARRAY", Result);
			Result = string.Empty;
			for (int i = 0; i < GSD.SKILL_ALL_COUNT; i++) {
				Result += S_HL_ARRAY [i].ToString () + ",";
			}
			Result = Result.Substring (0, Result.Length - 1);
			PlayerPrefs.SetString ("S_HL_ARRAY", Result);
			Result = string.Empty;
			for (int i = 0; i < GSD.SKILL_ALL_COUNT; i++) {
				Result += S_PS_ARRAY [i].ToString () + ",";
			}
			Result = Result.Substring (0, Result.Length - 1);
			PlayerPrefs.SetString ("S_PS_ARRAY", Result);
			Result = string.Empty;
			PlayerPrefs.Save ();
		}
	}

	public static void SLV_LOAD(){

		string Result = string.Empty;
		Result = PlayerPrefs.GetString ("S_ATK_ARRAY");
		string[] tempAlist = Result.Split (',');
		S_ATK_ARRAY = new int[GSD.SKILL_ALL_COUNT];
		// A missing key reads as an empty string, which splits into one element and takes the
		// default branch; a saved string holding a single value does the same.
		if (tempAlist.Length > 1) {
			// A shorter saved list leaves the remaining skills at 0 and extra entries are ignored;
			// an empty entry counts as 0, so 3,,1 loads as 3, 0, 1.
			for (int i = 0; i < GSD.SKILL_ALL_COUNT && i < tempAlist.Length; i++) {
				if (tempAlist [i] == string.Empty) {
					tempAlist [i] = "0";
				}
	
				S_ATK_ARRAY [i] = int.Parse (tempAlist [i]);
			}
		} else {
			for (int i = 0; i < GSD.SKILL_ALL_COUNT; i++) {
				// By default the first two entries start at level 1 and the rest at 0.
				if (i == 0 || i == 1) {
					S_ATK_ARRAY[i] = 1;
				} else {
					S_ATK_ARRAY [i] = 0;
				}
			}
		}

		Result = string.Empty;
		Result = PlayerPrefs.GetString ("S_HL_ARRAY");
		tempAlist = Result.Split (',');
		S_HL_ARRAY = new int[GSD.SKILL_ALL_COUNT];
		if (tempAlist.Length > 1) {
			for (int i = 0; i < GSD.SKILL_ALL_COUNT && i < tempAlist.Length; i++) {
				if (tempAlist [i] == string.Empty) {
					tempAlist [i] = "0";
				}

				S_HL_ARRAY [i] = int.Parse (tempAlist [i]);
			}
		} else {
			for (int i = 0; i < GSD.SKILL_ALL_COUNT; i++) {
				S_HL_ARRAY [i] = 0;
				// By default only the first entry starts at level 1.
				if (i == 0) {
					S_HL_ARRAY [i] = 1;
				}
			}
		}

		Result = string.Empty;
		Result = PlayerPrefs.GetString ("S_PS_ARRAY");
		tempAlist = Result.Split (',');
		S_PS_ARRAY = new int[GSD.SKILL_ALL_COUNT];
		if (tempAlist.Length > 1) {
			for (int i = 0; i < GSD.SKILL_ALL_COUNT && i < tempAlist.Length; i++) {
				if (tempAlist [i] == string.Empty) {
					tempAlist [i] = "0";
				}

				S_PS_ARRAY [i] = int.Parse (tempAlist [i]);
			}
		} else {
			for (int i = 0; i < GSD.SKILL_ALL_COUNT; i++) {
				S_PS_ARRAY [i] = 0;
			}
		}

		Result = string.Empty;

	}

}
