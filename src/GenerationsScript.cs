/*
 * Drives the generation windows: opening and closing the main window and its tip panels, working
 * out the legacy stones a rebirth would give, and carrying out the rebirth. GenTipsOpen with
 * ButtonNo 1 computes the reward from levels gained since the generation began and from
 * PL_ACC_STAGE, stores it in GSD.LegacyBuff_GL and shows it. GENERATIONS_FUNC later adds that
 * stored value instead of recomputing, so the preview has to run first for the payout to match.
 * The rebirth spends SEDAIMAT of six materials, grants two items, resets level, skills and stage
 * progress, then saves.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class GenerationsScript : MonoBehaviour
{
	
	/// <summary>
	/// Public, so each button instance carries its own index into GSD.GEN_WND_LIST; the value 1
	/// also triggers the reward calculation in GenTipsOpen.
	/// </summary>
	public int ButtonNo;

	/// <summary>
	/// Shows the window with an iTween punch of 0.2 on x and y over 0.3 seconds; no reward is
	/// computed here.
	/// </summary>
	public void GenWindowOpen ()
	{
		GSD.GENERATIONSWND.SetActive (true);
		iTween.PunchScale (GSD.GENERATIONSWND, iTween.Hash ("x", 0.2f, "y", 0.2f, "delay", 0f, "time", 0.3f));
	}

	public void GenTipsOpen ()
	{
		// A ButtonNo outside the list's range makes this index throw before anything is shown.
		GSD.GEN_WND_LIST [ButtonNo].SetActive (true);
		iTween.PunchScale (GSD.GEN_WND_LIST [ButtonNo], iTween.Hash ("x", 0.2f, "y", 0.2f, "delay", 0f, "time", 0.3f));
		//ターニング開始状況確認（２）
		if (ButtonNo == 1) {
			int ans = 0;//マイナスを除外する為のタメ
			int baset = 0;

			// baset never goes below 0, so ans stays at least GenBaseLegacy as long as
			// PL_ACC_STAGE is not negative.
			ans = ans + GSD.GenBaseLegacy;//開始時点でのレガシーストーン
			// Only levels gained since this generation began count. If lvgain is zero or less, the
			// loop is skipped and just the base stones are given.
			int lvgain = (int)PLAYER_C.PL_LV;//現在レベルから
			lvgain = lvgain - (int)GSD.SEDAILV;//世代開始レベルを引く

			// Each step i adds one point for every threshold it has passed. Step 0 adds nothing
			// and steps 1 to 19 add 1 each, so lvgain = 20 gives 19 and lvgain = 21 gives 21.
			for (int i = 0; i < lvgain; i++) {

				// Thresholds stack: the step at i = 125 adds 1 for each of 1, 20, 50, 80 and 110
				// plus 2 for 125, so 7 points, and each threshold passed raises every later step
				// too.
				if (i >= 1) {
					baset++;
				}
				
				if (i >= 20) {
					baset++;
				}
				
				if (i >= 50) {
					baset++;
				}
				
				if (i >= 80) {
					baset++;
				}
				
				
				if (i >= 110) {
					baset++;
				}
				
				if (i >= 125) {
					baset = baset + 2;
				}
				
				if (i >= 150) {
					baset++;
				}
				
				if (i >= 175) {
					baset++;
				}
				
				if (i >= 200) {
					baset++;
				}
				
				if (i >= 225) {
					baset++;
				}
				
				if (i >= 250) {
					baset = baset + 2;
				}
				
				if (i >= 300) {
					baset = baset + 3;
				}
				
				if (i >= 350) {
					baset = baset + 5;
				}
				
				if (i >= 400) {
					baset = baset + 6;
				}
				
				if (i >= 450) {
					baset = baset + 7;
				}
				
				if (i >= 500) {
					baset = baset + 8;
				}
				
				if (i >= 600) {
					baset = baset + 8;
				}
				
				if (i >= 700) {
					baset = baset + 9;
				}
				
				// From i = 800 on, every step adds the full 1+1+1+1+1+2+1+1+1+1+2+3+5+6+7+8+8+9+10
				// = 69.
				if (i >= 800) {
					baset = baset + 10;
				}

			}


		
			// The level total is scaled by PL_ACC_STAGE / 6 and floored: with baset 19 and
			// PL_ACC_STAGE 3 the bonus is floor(9.5) = 9; at 6 the full 19 is added, and above 6
			// it is multiplied up. The int cast drops any fraction of PL_ACC_STAGE before
			// dividing.
			ans = ans + Mathf.FloorToInt (baset * (((int)PLAYER_C.PL_ACC_STAGE) / 6.0f));

		
			baset = 0;
		
			// GENERATIONS_FUNC reads LegacyBuff_GL as is, so if this panel is never opened the
			// rebirth pays whatever value was last stored.
			GSD.LegacyBuff_GL = ans;
			GSD.GEN_GET_LEGACY_TEXT.text = "レガシーストーン x " + GSD.LegacyBuff_GL;
			
		}
	}

	/// <summary>
	/// Hides only the tip panel for this ButtonNo; the main window stays open.
	/// </summary>
	public void GenTipsClose ()
	{
		GSD.GEN_WND_LIST [ButtonNo].SetActive (false);
	}

	/// <summary>
	/// Does the same as GenTipsClose; the main window is closed by WindowClose.
	/// </summary>
	public void GenWindowClose ()
	{
		GSD.GEN_WND_LIST [ButtonNo].SetActive (false);
		
	}



	public void WindowClose ()
	{
		GSD.GENERATIONSWND.SetActive (false);
	}


	/// <summary>
	/// Nothing but a message happens unless MATERIAL_C_CHECK passes for SEDAIMAT. In order it shows
	/// the guard and effects, pays out stones and spends materials, resets character and stage
	/// state, recomputes base stats, saves, then tidies the UI.
	/// </summary>
	public void GENERATIONS_FUNC ()
	{
		if (GSD.MATERIAL_C_CHECK ((int)GSD.SEDAIMAT)) {

			// AllGuardWindow is shown at scale 1 for the duration and scaled back to 0 near the
			// end of this branch.
			GameObject.Find ("AllGuardWindow").transform.localScale = new Vector2 (1, 1);
			GSD.TenseiAudio.GetComponent <ClipPlayScript> ().acPlay ();


			// The effect is placed at screen centre under the canvas; the null check skips
			// placement if the instance is not a GameObject.
			GameObject clone = Instantiate (GSD.HaneEffectAnim, new Vector3 (0, 0, 20), Quaternion.identity) as GameObject;
			if (clone != null) {
				clone.transform.SetParent (GSD.CANVAS_GL.transform);
				clone.transform.position = new Vector2 (Screen.width / 2, Screen.height / 2);
			}
			


			// Both the spendable and the lifetime legacy totals get the value left by GenTipsOpen.
			PLAYER_C.PL_LEGACY += GSD.LegacyBuff_GL;
			PLAYER_C.PL_LEGACY_ALL += GSD.LegacyBuff_GL;
			// Each of the six materials drops by the same SEDAIMAT; with SEDAIMAT 100 and 350
			// wood, 250 remains. The trade display is refreshed right after so it shows the new
			// counts.
			PLAYER_C.PL_GRASS = ((int)PLAYER_C.PL_GRASS) - (int)GSD.SEDAIMAT;//訓練費
			PLAYER_C.PL_WOOD = ((int)PLAYER_C.PL_WOOD) - (int)GSD.SEDAIMAT;//訓練費
			PLAYER_C.PL_CLOTH = ((int)PLAYER_C.PL_CLOTH) - (int)GSD.SEDAIMAT;//訓練費
			PLAYER_C.PL_IRON = ((int)PLAYER_C.PL_IRON) - (int)GSD.SEDAIMAT;//訓練費
			PLAYER_C.PL_STONE = ((int)PLAYER_C.PL_STONE) - (int)GSD.SEDAIMAT;//訓練費
			PLAYER_C.PL_SOUL = ((int)PLAYER_C.PL_SOUL) - (int)GSD.SEDAIMAT;//訓練費
			GSD.COGL.GetComponent<SET_TRADE_SCRIPT> ().TRADE_MAT_SHOW_UPDATE ();
			
			GSD.ITEM_INV_ADD ("0036", 1);//短剣1代
			GSD.ITEM_INV_ADD ("1020", 1);//布の服1代
			
			PLAYER_C.PL_RC = PLAYER_C.PL_RC + 1;//転生回数
			PLAYER_C.PL_LV = 1;//レベル
			PLAYER_C.PL_EXP = 0;//経験値
			PLAYER_C.PL_ACC_STAGE = 0;//ステージタイマー
			
			for (int i = 0; i < GSD.BSLIST_GL.Count; i++) {
				// Every BS entry returns to 1, whatever it was before.
				GSD.BSLIST_GL [i].VALUE = 1;//BS設定						
			}
			////初期ステ
			for (int i = 0; i < GSD.STAGE_LIST_GL.Count - 1; i++) {
				GSD.STAGE_LIST_GL [i].S_CLEAR_FLG = 0;
				GSD.STAGE_LIST_GL [i].FIELD_CNT = 1;
			}
			////初期ボスゲージ
			for (int i = 0; i < GSD.STAGE_SP_LIST_GL.Count - 1; i++) {
				GSD.STAGE_SP_LIST_GL [i].S_CLEAR_FLG = 0;
				GSD.STAGE_SP_LIST_GL [i].FIELD_CNT = 1;
			}
			
			PLAYER_C.PL_AR_STATUSPOINT = 0;//降臨時ステータス記録初期化
			// Points are refilled from the seed values rather than zeroed, so the player's seed
			// totals carry into the new generation while the AR records go to 0.
			PLAYER_C.PL_STATUSPOINT = PLAYER_C.PL_STATUSSEED;//回復型強化ステ
			PLAYER_C.PL_AR_SKILLPOINT = 0;//降臨時ステータス記録初期化
			PLAYER_C.PL_SKILLPOINT = PLAYER_C.PL_SKILLSEED;//回復型スキル
			
			
			
			for (int i = 0; i < PLAYER_SLV_C.S_ATK_ARRAY.Length; i++) {
				PLAYER_SLV_C.S_ATK_ARRAY [i] = 0;
			}
			
			// Skill arrays are zeroed first, then the first two attack slots and the first heal
			// slot set to 1; the attack array needs at least two elements and the heal array one,
			// or these indexes throw.
			PLAYER_SLV_C.S_ATK_ARRAY [0] = 1;
			PLAYER_SLV_C.S_ATK_ARRAY [1] = 1;
			
			for (int i = 0; i < PLAYER_SLV_C.S_HL_ARRAY.Length; i++) {
				PLAYER_SLV_C.S_HL_ARRAY [i] = 0;
			}
			
			PLAYER_SLV_C.S_HL_ARRAY [0] = 1;

			for (int i = 0; i < PLAYER_SLV_C.S_PS_ARRAY.Length; i++) {
				PLAYER_SLV_C.S_PS_ARRAY [i] = 0;
			}
			GSD.BASE_STATUS_SET ();
			
			//後始末
			PLAYER_SLV_C.SLV_SAVE ();
			// Saves come after every reset above, so the stored data matches the new generation;
			// an exception earlier in the branch leaves these saves unrun.
			GSD.STAGE_SAVE ();
			PLAYER_C.PL_SAVE ();
			PL_DATA.PLAYER_BS_SAVE ();
			GSD.CONGICON.SetActive (false);
			////フィールド出現数
			GSD.FIELD_WAKU_OFF ();
			GSD.STAGEWND.SetActive (false);
			GSD.STAGENAME_TEXT.text = string.Empty;
			GSD.STAGELV_VALUE_TEXT.text = string.Empty;
			GSD.STAGE_F_VALUE_TEXT.text = string.Empty;
			GameObject.Find ("AllGuardWindow").transform.localScale = new Vector2 (0, 0);
			// GEN_WND_LIST[1] is closed by fixed index, whatever this button's ButtonNo is.
			GSD.GEN_WND_LIST [1].SetActive (false);
			WindowClose ();//関数

		} else {
			// The rebirth is refused with a message that materials are insufficient, and no player
			// data is changed.
			GSD.COGL_SCRIPT.InstantText ("素材が不足しています。");
		}
	}
}
