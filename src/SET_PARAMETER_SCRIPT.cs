using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the status window (MENUWND/STATUSPANEL), the point-allocation window (STATUSSETWND) and
/// the skill list (SKILLPANEL). Every label is looked up by name each time, so an instance made
/// with new works as well as the component on ContinueOBJ. GameObject.Find only sees active
/// objects, so the windows must be open when these run.
/// </summary>
public class SET_PARAMETER_SCRIPT : MonoBehaviour
{
	//ステータス画面に並べる値（GSD.NOW_STATUS_GETのキー）。ラベルは "STATUSPANEL/キー_V"
	static readonly string[] STATUS_KEYS = {
		"HP", "TP", "ATK", "DEF", "HIT", "AVOID", "CRITICAL", "STAN", "DMG", "DMGCUT", "ATKCOUNT", "CRDMG",
		"STR", "INT", "VIT", "DEX", "LUK", "HPAUTO", "TPAUTO", "EXP", "GOLD", "POTION", "COUNTER",
		"POISON_RES", "STAN_RES", "HP_DRAIN", "TP_DRAIN", "MAT_P", "CHEST_DROP"
	};
	//割り振り画面の基礎ステータス（GSD.BSLIST_GLの順）
	static readonly string[] BASE_KEYS = { "STR", "INT", "VIT", "DEX", "LUK" };

	/// <summary>
	/// Run once at start-up, while MENUWND and STATUSSETWND are still active from the scene: fills
	/// all three windows, then closes both windows (nothing else closes them at start).
	/// </summary>
	public void STSET()
	{
		GSD.MENUWND.SetActive(true);
		GSD.STATUSSETWND.SetActive(true);

		STATUS_VALUE_SET();
		STATUS_AL_SET();
		GSD.ENDATK = GSD.NOW_STATUS_GET("ATK");
		SKILL_VALUE_SET();

		GSD.STATUSSETWND.SetActive(false);
		GSD.MENUWND.SetActive(false);
	}

	//ステータス画面
	public void STATUS_VALUE_SET()
	{
		SetText("STATUSPANEL/NAME_V", PLAYER_C.PL_NAME + "　Lv." + ((int)PLAYER_C.PL_LV).ToString());
		for (int i = 0; i < STATUS_KEYS.Length; i++)
		{
			string key = STATUS_KEYS[i];
			int v = GSD.NOW_STATUS_GET(key);
			string s = v.ToString();
			switch (key)
			{
				case "CRITICAL":	// 1000分率
				case "HP_DRAIN":	// 1000分率
				case "TP_DRAIN":
					s = (v / 10f).ToString("F1") + "％";
					break;
				case "STAN":		// 10000分率
					s = (v / 100f).ToString("F2") + "％";
					break;
				case "DMG":
				case "DMGCUT":
				case "CRDMG":
				case "EXP":
				case "GOLD":
				case "POTION":
				case "COUNTER":
				case "POISON_RES":
				case "STAN_RES":
				case "MAT_P":
				case "CHEST_DROP":
					s = s + "％";
					break;
			}
			SetText("STATUSPANEL/" + key + "_V", s);
		}
		//攻撃間隔はGSD.ASPD_D_LABELに入れる（ATKの値はATK_Vに出る）
		SetText("STATUSPANEL/ASPD_V", string.Format(GSD.ASPD_D_LABEL, GSD.ASPD_GET().ToString("F2")));
	}

	//ステータス割り振り画面
	public void STATUS_AL_SET()
	{
		for (int i = 0; i < BASE_KEYS.Length; i++)
		{
			//割り振った値と、装備などを含めた値
			SetText("STATUSSETWND/" + BASE_KEYS[i] + "_V", GSD.BSLIST_GL[i].VALUE.ToString());
			SetText("STATUSSETWND/" + BASE_KEYS[i] + "_T", GSD.NOW_STATUS_GET(BASE_KEYS[i]).ToString());
		}
		GSD.STATUSPOINTGL.text = ((int)PLAYER_C.PL_STATUSPOINT).ToString();
	}

	/// <summary>
	/// Skill rows are "SKILLPANEL/ScrollView/Viewport/Content/SKILL{elem}_{no}" with the elem and no
	/// of SkillLvUpScript (0 attack, 1 heal, 2 passive), each with Lv, Power and TP labels. Attack
	/// power uses GSD.ENDATK the way MobMainScript does, so callers set ENDATK first.
	/// </summary>
	public void SKILL_VALUE_SET()
	{
		SetText("SKILLPANEL/SkillPoint", ((int)PLAYER_C.PL_SKILLPOINT).ToString());

		int atk = GSD.ENDATK;
		for (int i = 0; i < SKILL_C.DETAIL_ATK_LIST.Count; i++)
		{
			SKILL_DETAIL d = SKILL_C.DETAIL_ATK_LIST[i];
			int lv = PLAYER_SLV_C.S_ATK_ARRAY[i];
			int tp = Mathf.FloorToInt(d.syouhitp * lv);
			string power = (atk + Mathf.FloorToInt(atk * d.iryokuzoukati * lv)).ToString();
			//0番は通常攻撃：TPを消費せず、1回ごとに得る
			SkillRow(0, i, lv, power, i == 0 ? "+" + (tp + 1).ToString() : tp.ToString());
		}
		for (int i = 0; i < SKILL_C.DETAIL_HL_LIST.Count; i++)
		{
			SKILL_DETAIL d = SKILL_C.DETAIL_HL_LIST[i];
			int lv = PLAYER_SLV_C.S_HL_ARRAY[i];
			string power;
			switch (i)
			{
				case 0:		//回復量
					power = GSD.HEAL_GET(1f).ToString();
					break;
				case 1:		//被ダメージ軽減
					power = (d.iryokuzoukati * lv).ToString("F0") + "％";
					break;
				default:	//攻撃間隔の短縮
					power = "-" + (d.iryokuzoukati * lv).ToString("F2") + "秒";
					break;
			}
			SkillRow(1, i, lv, power, Mathf.FloorToInt(d.syouhitp * lv).ToString());
		}
		for (int i = 0; i < SKILL_C.DETAIL_PS_LIST.Count; i++)
		{
			SKILL_DETAIL d = SKILL_C.DETAIL_PS_LIST[i];
			int lv = PLAYER_SLV_C.S_PS_ARRAY[i];
			string power;
			switch (i)
			{
				case 0:		//最大HP（GSD.NOW_STATUS_GET）
					power = "+" + (lv * 50).ToString();
					break;
				case 1:		//最大TP
					power = "+" + (lv * 20).ToString();
					break;
				default:
					power = (d.iryokuzoukati * lv).ToString("F2");
					break;
			}
			SkillRow(2, i, lv, power, "-");
		}
	}

	void SkillRow(int elem, int no, int lv, string power, string tp)
	{
		string row = "SKILLPANEL/ScrollView/Viewport/Content/SKILL" + elem + "_" + no + "/";
		SetText(row + "Lv", "Lv." + lv.ToString());
		SetText(row + "Power", power);
		SetText(row + "TP", tp);
	}

	void SetText(string path, string s)
	{
		GameObject.Find(path).GetComponent<Text>().text = s;
	}
}
