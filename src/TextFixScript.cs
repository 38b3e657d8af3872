/*
 * Keeps the HUD in step with the player's data on two separate timers. Update rewrites the gold,
 * the name and level line and the eight material counts every 0.35 s. FixedUpdate clamps current
 * HP and TP between 0 and the maxima from GSD.NOW_STATUS_GET, handles death, and redraws the HP
 * and TP bars with their "now / max" text. Start must find the GoldValue text first, because the
 * text refresh only runs while GSD.GOLDTEXTGL is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextFixScript : MonoBehaviour {

	private int HPBUFF = 0;
	private int TPBUFF = 0;

	/// <summary>
	/// Countdown to the next text refresh. Starting at 0.4 delays the first refresh; after that it
	/// restarts from MaxTimes.
	/// </summary>
	private float times = 0.4f;
	private float MaxTimes = 0.35f;

	/// <summary>
	/// Countdown for the HP/TP pass in FixedUpdate. It is reloaded with 0.1 s while
	/// GSD.STAGE_FLG_GL is 1 and with 1 s otherwise.
	/// </summary>
	private float trtimes = 0.4f;

	void Start ()
	{
		GSD.GOLDTEXTGL = GameObject.Find("GoldValue").GetComponent<Text>();
	}
	// Update is called once per frame
	void Update ()
	{
		times -= Time.deltaTime;
		if(times <0)
		{
			times = MaxTimes;

			if(GSD.GOLDTEXTGL != null)
			{
				// N0 adds group separators and drops decimals, e.g. 1234567 is shown as 1,234,567.
				GSD.GOLDTEXTGL.text = PLAYER_C.PL_GOLD.ToString("N0");
				GSD.LVTEXTGL.text = PLAYER_C.PL_NAME + "　 < Lv." + PLAYER_C.PL_LV.ToString() + " >";
				GSD.MATERIAL_TEXTGL[0].text = PLAYER_C.PL_GRASS.ToString();
				GSD.MATERIAL_TEXTGL[1].text = PLAYER_C.PL_WOOD.ToString();
				GSD.MATERIAL_TEXTGL[2].text = PLAYER_C.PL_CLOTH.ToString();
				GSD.MATERIAL_TEXTGL[3].text = PLAYER_C.PL_IRON.ToString();
				GSD.MATERIAL_TEXTGL[4].text = PLAYER_C.PL_STONE.ToString();
				GSD.MATERIAL_TEXTGL[5].text = PLAYER_C.PL_SOUL.ToString();
				GSD.MATERIAL_TEXTGL[6].text = PLAYER_C.PL_LEGACY.ToString();
				GSD.MATERIAL_TEXTGL[7].text = PLAYER_C.PL_ORBK.ToString();
			}
		}
	}

	void FixedUpdate ()
	{
		trtimes -= Time.deltaTime;
		if(trtimes <0)
		{
			// The maxima are read once per pass, so both clamps below compare against the same
			// values.
			HPBUFF = GSD.NOW_STATUS_GET("HP");
			TPBUFF = GSD.NOW_STATUS_GET("TP");
			//死亡したなら
			if((int)PLAYER_C.PL_NOW_HP <= 0)
			{
				PLAYER_C.PL_NOW_HP = 0;
				// On stage 0 the player cannot die: HP goes back to 1 and combat continues. On any
				// other stage, PDead starts the death sequence.
				if((int)GSD.STAGE_NO_GL == 0)
				{
					//体力を回復させて、戦闘続ける
					PLAYER_C.PL_NOW_HP = 1;
				}
				else
				{
					PDead();
				}
			}
			if((int)PLAYER_C.PL_NOW_TP <= 0)
			{
				PLAYER_C.PL_NOW_TP = 0;
			}
			// This clamp runs after the death check, so the 1 HP set on stage 0 stays unless the
			// maximum read above is lower.
			if((int)PLAYER_C.PL_NOW_HP >= HPBUFF)
			{
				PLAYER_C.PL_NOW_HP = HPBUFF;
			}
			if((int)PLAYER_C.PL_NOW_TP >= TPBUFF)
			{
				PLAYER_C.PL_NOW_TP = TPBUFF;
			}
			
			if(GSD.STAGE_FLG_GL == 1)
			{
				trtimes = 0.1f;
			}
			else
			{
				trtimes = 1f;
			}
			
			//TR
			float RR  = (-1f) * float.Parse(( (float)PLAYER_C.PL_NOW_HP / (float)GSD.NOW_STATUS_GET("HP")).ToString("F2"));
			// The bar scale is the negated fraction now/max, rounded to two decimals by an F2
			// string round trip. For example, 37/120 = 0.308 becomes "0.31" and then -0.31.
			GSD.HP_TR.transform.localScale = new Vector2(RR,1);
			RR  = (-1f) * float.Parse(( (float)PLAYER_C.PL_NOW_TP / (float)GSD.NOW_STATUS_GET("TP")).ToString("F2"));
			GSD.TP_TR.transform.localScale = new Vector2(RR,1);
			GSD.HP_VALUE.text = PLAYER_C.PL_NOW_HP.ToString() + " / " + GSD.NOW_STATUS_GET("HP").ToString();
			GSD.TP_VALUE.text = PLAYER_C.PL_NOW_TP.ToString() + " / " + GSD.NOW_STATUS_GET("TP").ToString();
		}
	}
	/// <summary>
	/// Runs its body only once while GSD.DEAD_FLG is false, and then sets that flag. The first time
	/// (FLG_LIST[15] still 0), it also marks and saves the flag and shows a one-time tip. It then
	/// plays the countdown sound, sets DEAD_TIME to its maximum and opens the death window.
	/// </summary>
	public void PDead()
	{
		if( !GSD.DEAD_FLG)
		{
			//死んだけど、復活ー
			if(GSD.FLG_LIST[15]==0)
			{
				GSD.FLG_LIST[15] = 1;
				PLAYER_C.FLG_SAVE();
				GSD.COGL_SCRIPT.IWindowShow("死亡するとフィールド数が10戻った状態で復活します。なかなか敵に勝てなくなった時は、一度工房に戻って装備を強化したり、前のステージに戻ってレベルを上げるなどしましょう！",true);
			}

			GSD.DcountAudio.GetComponent<ClipPlayScript>().acPlay();

			GSD.DEAD_FLG = true;				
			GSD.DEAD_TIME = GSD.DEAD_TIME_MAX;
			GSD.DEADWND.SetActive(true);
		}
	}
}
