using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;


public class TextFixScript : MonoBehaviour {

	private int HPBUFF = 0;
	private int TPBUFF = 0;

	private float times = 0.4f;
	private float MaxTimes = 0.35f;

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
				GSD.GOLDTEXTGL.text = PLAYER_C.PL_GOLD.ToString("N0");
				GSD.LVTEXTGL.text = (string)PLAYER_C.PL_NAME + "　 < Lv." + PLAYER_C.PL_LV.ToString() + " >";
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
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so this counts physics time.
		trtimes -= Time.deltaTime;
		if(trtimes <0)
		{
			HPBUFF = GSD.NOW_STATUS_GET("HP");
			TPBUFF = GSD.NOW_STATUS_GET("TP");
			//死亡したなら
			if((int)PLAYER_C.PL_NOW_HP <= 0)
			{
				PLAYER_C.PL_NOW_HP = 0;
				// On stage 0 the player is kept alive at 1 HP and PDead is never called.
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
			// Clamps current HP and TP to the maxima read at the start of this tick.
			if((int)PLAYER_C.PL_NOW_HP >= HPBUFF)
			{
				PLAYER_C.PL_NOW_HP = HPBUFF;
			}
			if((int)PLAYER_C.PL_NOW_TP >= TPBUFF)
			{
				PLAYER_C.PL_NOW_TP = TPBUFF;
			}
			
			// Refreshes every 0.1 s while a stage is running, otherwise once a second.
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
			GSD.HP_TR.transform.localScale = new Vector2(RR,1);
			RR  = (-1f) * float.Parse(( (float)PLAYER_C.PL_NOW_TP / (float)GSD.NOW_STATUS_GET("TP")).ToString("F2"));
			GSD.TP_TR.transform.localScale = new Vector2(RR,1);
			GSD.HP_VALUE.text = PLAYER_C.PL_NOW_HP.ToString() + " / " + GSD.NOW_STATUS_GET("HP").ToString();
			GSD.TP_VALUE.text = PLAYER_C.PL_NOW_TP.ToString() + " / " + GSD.NOW_STATUS_GET("TP").ToString();
		}
	}
	public void PDead()
	{
		// DEAD_FLG makes the death sequence run once until something clears the flag.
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

public class TimeManageScript : MonoBehaviour {
	
	DateTime simpleTimerEndTimestamp;
	DateTime unbiasedTimerEndTimestamp;


 	void Awake ()
	{
		// With no stored value, each timer defaults to sixty seconds after launch.
		simpleTimerEndTimestamp = ReadTimestamp(
	        "simpleTimer",
	        System.DateTime.Now.AddSeconds(60)
	    );
		unbiasedTimerEndTimestamp = ReadTimestamp(
		    "unbiasedTimer",
		    UnbiasedTime.Instance.Now().AddSeconds(60)
		);
	}
	
	DateTime ReadTimestamp(string key, DateTime defaultValue)
	{
	    long temp = Convert.ToInt64(PlayerPrefs.GetString(key, "0"));
	    // A missing key or a stored "0" returns the default instead of decoding a binary DateTime.
	    return temp == 0 ? defaultValue : DateTime.FromBinary(temp);
	}

	void WriteTimestamp(string key, DateTime time)
	{
	    PlayerPrefs.SetString(key, time.ToBinary().ToString());
	}
 	public string GetTime()
	{
		System.DateTime unbiasedTime = UnbiasedTime.Instance.Now();
		// If SetTime has never stored "tkey", the stored "0" makes this fall back to the current
		// unbiased time.
		DateTime timeBUFF = ReadTimestamp("tkey", unbiasedTime);
		string timestamp = timeBUFF.ToString("yyyyMMddHHmmss");
		return timestamp;
	}
 	public long GetSeconds()
	{
		System.DateTime unbiasedTime = UnbiasedTime.Instance.Now();
		DateTime timeBUFF = ReadTimestamp("tkey", unbiasedTime);
		int mm = timeBUFF.Month;
		int dd = timeBUFF.Day;
		int hh = timeBUFF.Hour;
		int ss = timeBUFF.Minute;
		int sh = timeBUFF.Second;
		// Every month counts as 30 days and the year is left out. For example, 5 March 10:20:30
		// gives 3*2592000 + 5*86400 + 36000 + 1200 + 30 = 8245230.
		long TotalSecond = mm * (86400 * 30) + dd * 86400 + hh * 3600 + ss * 60 + sh;
 		return TotalSecond;
	}
 	public int DayGet()
	{
		System.DateTime unbiasedTime = UnbiasedTime.Instance.Now();
		return (int)unbiasedTime.DayOfWeek;
	}
 	public int DayGetBUFF()
	{
		// Reads the device clock, unlike DayGet, which uses the unbiased time.
		return (int)DateTime.Now.DayOfWeek;
	}
 	public long GetSecondsNow()
	{
		System.DateTime unbiasedTime = UnbiasedTime.Instance.Now();
		int mm = unbiasedTime.Month;
		int dd = unbiasedTime.Day;
		int hh = unbiasedTime.Hour;
		int ss = unbiasedTime.Minute;
		int sh = unbiasedTime.Second;
		long TotalSecond = mm * (86400 * 30) + dd * 86400 + hh * 3600 + ss * 60 + sh;
 		return TotalSecond;
	}
 	public string GetTimeNOW()
	{
		System.DateTime unbiasedTime = UnbiasedTime.Instance.Now();
		string timestamp = unbiasedTime.ToString("yyyyMMddHHmmss");
		return timestamp;
	}
	public void SetTime()
	{
		System.DateTime unbiasedTime = UnbiasedTime.Instance.Now();
		WriteTimestamp("tkey", unbiasedTime);
	}
}

public class TimeManager : MonoBehaviour {
	
	private float Times = 0;
	private float MaxTimes = 1.0f;

	void Update () {
		// Adds at most one second per frame, so one long frame still counts as a single second.
		Times -= Time.deltaTime;
		if(Times < 0)
		{
			Times = MaxTimes;
			PLAYER_C.PL_TIME ++;
			GSD.NOW_TIME ++;
		}
	}
}

public class TownBackScript : MonoBehaviour {

	bool act = false;
	public void Close()
	{
		GSD.TownBackWND.SetActive(false);
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0,0);
	}
	
	public void TGo()
	{
		// act blocks a second tap from starting another load until STAGE_OFF has run.
		if(!act)
		{
			act = true;
			GSD.CAM_GL.transform.position = GSD.CAM_V2;
			StartCoroutine(LoadingTown());			
		}
	}
	public IEnumerator LoadingTown(){

		GSD.TownBackWND.transform.localScale = new Vector2(0,0);
		// Scaling the guard window to full size blocks input while stage objects are torn down.
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(1,1);
		yield return new WaitForSeconds (0.1f);
        foreach (Transform n in GSD.MOB_GROUP.transform) {
            GameObject.Destroy (n.gameObject);
        }
        foreach (Transform n in GSD.CHESTGROUP_GL.transform) {
            GameObject.Destroy (n.gameObject);
        }
		// Destroy takes effect at the end of the frame, so this wait lets the children go before
		// STAGE_OFF.
		yield return new WaitForSeconds (0.1f);
		GSD.STAGE_OFF ();
		act = false;
		GSD.GAGE_SHOW (0);
		yield return new WaitForSeconds (0.2f);
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0,0);
		GSD.TownBackWND.transform.localScale = new Vector2(1,1);
		GSD.TownBackWND.SetActive(false);
	}

}


public class TradeItemBuyScript : MonoBehaviour {

 	public int ElemUseFlg1 = 0;
	public int NeedElemNO1 = 0;
	public int NeedMaterialCount1 = 0;

 	public int ElemUseFlg2 = 0;
	public int NeedElemNO2 = 0;
	public int NeedMaterialCount2 = 0;

	public string ITEMID = string.Empty;
	public long ItemValue = 0;

	public void BuyItem()
	{
		bool KuCheck = false;
		// The inventory space check comes first, so materials are never spent when the item cannot
		// be stored.
		switch(GSD.ITEMDIC[ITEMID].ITEM_ELEM)
		{
			//0
			case 0:
				KuCheck = GSD.ITEM_INV_CHECK(0,0);
				break;
			//1
			case 1:
				KuCheck = GSD.ITEM_INV_CHECK(1,GSD.ITEMDIC[ITEMID].ITEM_EQ_ELEM);
				break;
			//2
			case 2:
				KuCheck = GSD.ITEM_INV_CHECK(2,0);
				break;
		}
		if(KuCheck)
		{
			bool CanBuy = false;
			// Only the first material pair is charged. A NeedElemNO1 outside 0 to 5 leaves CanBuy
			// false.
			switch(NeedElemNO1)
			{
				//00
				case 0:
					if((int)PLAYER_C.PL_GRASS >= NeedMaterialCount1)
					{
						PLAYER_C.PL_GRASS -= NeedMaterialCount1;
						CanBuy = true;
					}
					break;
				//01
				case 1:
					if((int)PLAYER_C.PL_WOOD >= NeedMaterialCount1)
					{
						PLAYER_C.PL_WOOD -= NeedMaterialCount1;
						CanBuy = true;
					}
					break;
				//02
				case 2:
					if((int)PLAYER_C.PL_CLOTH >= NeedMaterialCount1)
					{
						PLAYER_C.PL_CLOTH -= NeedMaterialCount1;
						CanBuy = true;
					}
					break;
				//03
				case 3:
					if((int)PLAYER_C.PL_IRON >= NeedMaterialCount1)
					{
						PLAYER_C.PL_IRON -= NeedMaterialCount1;
						CanBuy = true;
					}
					break;
				//04
				case 4:
					if((int)PLAYER_C.PL_STONE >= NeedMaterialCount1)
					{
						PLAYER_C.PL_STONE -= NeedMaterialCount1;
						CanBuy = true;
					}
					break;
				//05
				case 5:
					if((int)PLAYER_C.PL_SOUL >= NeedMaterialCount1)
					{
						PLAYER_C.PL_SOUL -= NeedMaterialCount1;
						CanBuy = true;
					}
					break;
			}
			
			
			if(CanBuy)
			{
    
				if(GSD.ITEMDIC[ITEMID].ITEM_ELEM == 1)
				{
					bool WEAPADD = GSD.ITEM_EQ_INV_ADD(ITEMID,0,0,0,0,0,0,0,0,false,false,0,0);
				}
				else
				{
					bool WEAPADD = GSD.ITEM_INV_ADD(ITEMID,1);
				}

				UnityEngine.GameObject.Find("ContinueOBJ").GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
				GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();

				iTween.PunchScale(gameObject,iTween.Hash("x", .38f,"y", .38f,"delay", 0,"time", .2f));
				INVITEM_SAVE.INVSAVE(0);
				INVITEM_SAVE.INVSAVE(1);
				INVITEM_SAVE.INVSAVE(2);

			}
			else
			{
				GSD.NotAudio.Play();
			}
		}
		else
		{
				GSD.NotAudio.Play();
		}
	}
}

public class TradeMenuChangeScript : MonoBehaviour {

 	public int BTNNO = 0;

	public void Change()
	{
		GSD.kirikaeAudio.Play();

 		switch(BTNNO)
		{
			case 0:
				GSD.TRADE_TAB_GL[0].SetActive(true);
				GSD.TRADE_TAB_GL[1].SetActive(false);
				GSD.TRADE_TAB_GL[2].SetActive(false);
				break;
			case 1:
				GSD.TRADE_TAB_GL[1].SetActive(true);
				GSD.TRADE_TAB_GL[0].SetActive(false);
				GSD.TRADE_TAB_GL[2].SetActive(false);
				// Shows the remaining spawn interval, MOBPOPUP minus the player's bonus, to one
				// decimal.
				UnityEngine.GameObject.Find("PopValueT").GetComponent<UnityEngine.UI.Text>().text =((float)GSD.MOBPOPUP -(float)PLAYER_C.PL_ADDPOP).ToString("F1") + " 秒";
				UnityEngine.GameObject.Find("PopValueK").GetComponent<UnityEngine.UI.Text>().text = "現在" + PLAYER_C.PL_EQINVSIZE.ToString();
				int ka = 0;
				// The bag table is indexed from size 10, so a bag of 10 reads entry 0.
				ka = (int)PLAYER_C.PL_EQINVSIZE -10;
				UnityEngine.GameObject.Find("LTRITEM2/BuyBTN").GetComponent<LegacyTradeScript>().Svalue = GSD.L_KABAN_TABLE[ka];
				UnityEngine.GameObject.Find("LTRITEM2/MATERIAL/IMG01/Count").GetComponent<UnityEngine.UI.Text>().text = " x " +  GSD.L_KABAN_TABLE[ka];
				// The pop bonus is indexed in tenths, so an ADDPOP of 0.5 reads entry 5.
				ka = Mathf.RoundToInt((float)PLAYER_C.PL_ADDPOP * 10);
				UnityEngine.GameObject.Find("LTRITEM6/BuyBTN").GetComponent<LegacyTradeScript>().Svalue = GSD.L_YOBI_TABLE[ka];
				UnityEngine.GameObject.Find("LTRITEM6/MATERIAL/IMG01/Count").GetComponent<UnityEngine.UI.Text>().text = " x " +  GSD.L_YOBI_TABLE[ka];
				break;
			case 2:
				GSD.TRADE_TAB_GL[0].SetActive(false);
				GSD.TRADE_TAB_GL[1].SetActive(false);
				GSD.TRADE_TAB_GL[2].SetActive(true);
				UnityEngine.GameObject.Find("OTRITEM0/MATERIAL/ItemValueCount").GetComponent<UnityEngine.UI.Text>().text = GSD.GOLD_BADGE_TABLE[GSD.OTHERITEM_COUNT_CHECK("1001")].ToString();
				UnityEngine.GameObject.Find("OTRITEM1/MATERIAL/ItemValueCount").GetComponent<UnityEngine.UI.Text>().text = GSD.EXP_BADGE_TABLE[GSD.OTHERITEM_COUNT_CHECK("1002")].ToString();
				break;
		}
	}
}

public class TwitterPut : MonoBehaviour {
	public int twno =0;
	string names ;
	
	public void TwitterClick () {
		StartCoroutine(Shares());
	}
	IEnumerator Shares(){
		string Items = string.Empty;
		string pname= string.Empty;
		string lbuff= string.Empty;

		// The random name keeps each capture from overwriting a file still being shared.
		int rand = UnityEngine.Random.Range(1,2999999);
		lbuff = "sc" + rand.ToString() + ".jpg";
		// pname must point to where the relative capture name is written on the device.
		pname = Application.persistentDataPath + "/" + lbuff;
		Application.CaptureScreenshot (lbuff);

		// Gives the capture a moment to reach disk before it is shared.
		yield return new WaitForSeconds(0.1f);

		// A twno outside 0 to 4 shares an empty message.
		if(twno == 0)
		{
			Items  = "レガシーコストで結構頑張っている！ #レガシーコスト ";
		}
		if(twno == 1)
		{
			Items  = "ランキング #レガシーコスト ";
		}
		if(twno == 2)
		{
			Items  = "プレイ実績 #レガシーコスト ";
		}
		if(twno == 3)
		{
			Items  = "装備を獲得！ #レガシーコスト ";
		}
		if(twno == 4)
		{
			Items  = "装備一覧 #レガシーコスト ";
		}
		SocialConnector.Share(Items,GSD.APPURL,pname);
		
	}
}
