/*
 * Applies one equipment option to running totals: the option number picks which static accumulator
 * on ADD_EQ_C changes, and the value is added to it. Callers pass each option number and value in
 * turn. Every case only adds, so a negative value lowers a total and the same option passed twice
 * is counted twice. Nothing here resets the totals, so they keep growing across calls.
 */
using UnityEngine;

public static class EQ_OP_CALC_C {

	/// <summary>
	/// Example: EQ_ADD_FUNC(3, 5) raises ADD_EQ_C.ADD_ATK by 5, and a later EQ_ADD_FUNC(3, -5)
	/// brings it back to where it was.
	/// </summary>
	public static void EQ_ADD_FUNC(int OPNUM, int VAL) {

		// There is no default case: 0 and any number outside 1 to 48, negatives included, leave
		// every total unchanged.
		switch(OPNUM) {
		case 0:
		//NO_OP――計算なし
			break;
		case 1:
			//ADD_HP――IDと同数分のHP増減。
			ADD_EQ_C.ADD_HP += VAL;

			break;
		case 2:
			//ADD_TP――IDと同数分のTP増減。
			ADD_EQ_C.ADD_TP += VAL;
			break;
		case 3:
			//ADD_ATK――IDと同数分の攻撃力増減。
			ADD_EQ_C.ADD_ATK += VAL;
			break;
		case 4:
			//ADD_DEF――IDと同数分の防御力増減。
			ADD_EQ_C.ADD_DEF += VAL;
			break;
		case 5:
			//ADD_HIT――IDと同数分の命中率増減。
			ADD_EQ_C.ADD_HIT += VAL;
			break;
		case 6:
			//ADD_AVOID――IDと同数分の回避率増減。
			ADD_EQ_C.ADD_AVOID += VAL;
			break;
		case 7:
			//ADD_CRITICAL――IDと同数分のクリティカル発生確率増減。
			ADD_EQ_C.ADD_CRITICAL += VAL;
			break;
		case 8:
			//ADD_STAN――IDと同数分のスタン発生確率増減。
			ADD_EQ_C.ADD_STAN += VAL;
			break;
		case 9:
			//ADD_DAMAGE――IDと同数分の与ダメージ増減。
			ADD_EQ_C.ADD_DAMAGE += VAL;
			break;
		case 10:
			//ADD_DEF_P――IDと同数分の与ダメージ増減。
			ADD_EQ_C.ADD_DEF_P += VAL;
			break;
		case 11:
			//ADD_ATKCOUNT――IDと同数分の攻撃回数増減。
			ADD_EQ_C.ADD_ATKCOUNT += VAL;
			break;
		case 12:
			//ADD_EXP――IDと同数分の獲得経験値増減。
			ADD_EQ_C.ADD_EXP += VAL;
			break;
		case 13:
			//ADD_GOLD――IDと同数分の獲得ゴールド増減。
			ADD_EQ_C.ADD_GOLD += VAL;
			break;
		case 14:
			//ADD_HP_ABS――IDと同数分のHPを増減。
			ADD_EQ_C.ADD_HP_ABS += VAL;
			break;
		case 15:
			//ADD_TP_ABS――IDと同数分のTPを増減。
			ADD_EQ_C.ADD_TP_ABS += VAL;
			break;
		case 16:
			//ADD_MAT_P――IDと同数分の獲得素材増減(%)。
			ADD_EQ_C.ADD_MAT_P += VAL;
			break;
		case 17:
			//ADD_HP_P――IDと同数分のHP増減(%)。
			ADD_EQ_C.ADD_HP_P += VAL;
			break;
		case 18:
			//ADD_TP_P――IDと同数分のTP増減(%)。
			ADD_EQ_C.ADD_TP_P += VAL;
			break;
		case 19:
			//ADD_TP_BONUS――IDと同数分のボーナスTP獲得量増減。
			ADD_EQ_C.ADD_TP_BONUS += VAL;
			break;
		// Cases 20 to 24 add to the flat STR, INT, VIT, DEX and LUK totals, while cases 43 to 47
		// feed separate _RATIO totals for the same five stats, so the two kinds of bonus
		// accumulate apart.
		case 20:
			//ADD_STR――IDと同数分のSTR増減。
			ADD_EQ_C.ADD_STR += VAL;
			break;
		case 21:
			//ADD_INT――IDと同数分のINT増減。
			ADD_EQ_C.ADD_INT += VAL;
			break;
		case 22:
			//ADD_VIT――IDと同数分のVIT増減。
			ADD_EQ_C.ADD_VIT += VAL;
			break;
		case 23:
			//ADD_DEX――IDと同数分のDEX増減。
			ADD_EQ_C.ADD_DEX += VAL;
			break;
		case 24:
			//ADD_LUK――IDと同数分のLUK増減。
			ADD_EQ_C.ADD_LUK += VAL;
			break;
		// Auto-recovery keeps three separate totals per resource: plain (25, 26), percent (37, 38)
		// and the _T pair (39, 40), each changed only by its own option number.
		case 25:
			//ADD_HPAUTO――IDと同数分のHP自動回復変化。
			ADD_EQ_C.ADD_HPAUTO += VAL;
			break;
		case 26:
			//ADD_TPAUTO――IDと同数分のTP自動回復変化。
			ADD_EQ_C.ADD_TPAUTO += VAL;
			break;
		case 27:
			//ADD_SKILLBST――IDと同数分のスキル威力変化。
			ADD_EQ_C.ADD_SKILLBST += VAL;
			break;
		case 28:
			//ADD_SENRI――IDと同数分のせんりやじり発生率変化。
			ADD_EQ_C.ADD_SENRI += VAL;
			break;
		case 29:
			//ADD_CRITICALDMG――IDと同数分のクリティカルダメージ変化。
			ADD_EQ_C.ADD_CRITICALDMG += VAL;
			break;
		case 30:
			//ADD_MATHUNTER――IDと同数分のモンスター素材出現確率。
			ADD_EQ_C.ADD_MATHUNTER += VAL;
			break;
		case 31:
			//ADD_RAREDROP――IDと同数分の高レア以上ボスドロップ率。
			ADD_EQ_C.ADD_RAREDROP += VAL;
			break;
		case 32:
			//ADD_LEGEDROP――IDと同数分の高レア以上ボスドロップ率。
			ADD_EQ_C.ADD_LEGEDROP += VAL;
			break;
		case 33:
			//ADD_LEGACYCOST――IDと同数分のレガシーコスト。
			ADD_EQ_C.ADD_LEGACYCOST += VAL;
			break;
		case 34:
			//ADD_POTIONV――IDと同数分のポーション回復量。
			ADD_EQ_C.ADD_POTIONV += VAL;
			break;
		case 35:
			//ADD_ASPD――IDと同数分の攻撃速度変化。
			ADD_EQ_C.ADD_ASPD += VAL;
			break;
		case 36:
			//ADD_COUNTER_P――IDと同数分の反撃発動確率変化。
			ADD_EQ_C.ADD_COUNTER_P += VAL;
			break;
		case 37:
			//ADD_HP_AUTO_P――IDと同数分のHP自動回復変化（％)。
			ADD_EQ_C.ADD_HP_AUTO_P += VAL;
			break;
		case 38:
			//ADD_TP_AUTO_P――IDと同数分のTP自動回復変化（％)。
			ADD_EQ_C.ADD_TP_AUTO_P += VAL;
			break;
		case 39:
			//ADD_HP_AUTO_T――IDと同数分のHP自動回復変化（） 次ステージ時。
			ADD_EQ_C.ADD_HP_AUTO_T += VAL;
			break;
		case 40:
			//ADD_TP_AUTO_T――IDと同数分のTP自動回復変化（％)次ステージ時。
			ADD_EQ_C.ADD_TP_AUTO_T += VAL;
			break;
		case 41:
			//ADD_POISON_RES――IDと同数分の毒に掛かる確率。
			ADD_EQ_C.ADD_POISON_RES += VAL;
			break;
		case 42:
			//ADD_STAN_RES――IDと同数分のスタンに掛かる確率。
			ADD_EQ_C.ADD_STAN_RES += VAL;
			break;
		case 43:
			//ADD_STR_RATIO――IDと同数分のSTR増減。
			ADD_EQ_C.ADD_STR_RATIO += VAL;
			break;
		case 44:
			//ADD_INT_RATIO――IDと同数分のINT増減。
			ADD_EQ_C.ADD_INT_RATIO += VAL;
			break;
		case 45:
			//ADD_VIT_RATIO――IDと同数分のVIT増減。
			ADD_EQ_C.ADD_VIT_RATIO += VAL;
			break;
		case 46:
			//ADD_DEX_RATIO――IDと同数分のDEX増減。
			ADD_EQ_C.ADD_DEX_RATIO += VAL;
			break;
		case 47:
			//ADD_LUK_RATIO――IDと同数分のLUK増減。
			ADD_EQ_C.ADD_LUK_RATIO += VAL;
			break;
		// 48 is the highest option number handled; a new option needs a new case here and a
		// matching accumulator on ADD_EQ_C.
		case 48:
			//ADD_CHEST_DROP――宝箱ドロップ率変化。
			ADD_EQ_C.ADD_CHEST_DROP += VAL;
			break;
		}
	}
}
