/*
 * Runs one spawned enemy from setup to death. Start rolls its level from the current normal or
 * special stage, raises it by that stage's field count, derives HP, defense, rewards and the name
 * label, then sets SetupF so hits are accepted. Update counts down the attack interval and spawns
 * an attack collider whose name carries the enemy's attack values, while FixedUpdate returns the
 * enemy to its spawn point every second. OnTriggerEnter2D turns player attack colliders into
 * AttackIE coroutines, which roll hit, critical and damage for each hit and pass the damage to
 * DamageShow. When NHP reaches zero, Dead pays rewards, rolls drops, advances stage progress,
 * saves and destroys the object, with all shared state held in static GSD and PLAYER_C fields.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;

public class MobMainScript : MonoBehaviour {

	private string colname = string.Empty;
	/// <summary>
	/// Copied from GSD.MOBC_GL in Start and read only there, so later changes to that global do not
	/// affect an enemy that is already set up.
	/// </summary>
	private MOB_C mobc;

	private float ftime = 1f;
	private int ATK = 1;
	private int DEF = 1;
	private int HIT = 1;
	private int AVOID = 1;
	/// <summary>
	/// ATKSPD is the attack interval in seconds and ATKSPDBUFF is the countdown that Update reloads
	/// from it after each attack.
	/// </summary>
	private float ATKSPD = 2f;
	private float ATKSPDBUFF = 2f;
	private float DMGCUT = 1f;
	private long EXP = 1;
	private long GOLD = 1;
	private int CRIT = 1;
	private int CRITM = 1;
	/// <summary>
	/// Multiplies ATK when an attack is built. Start adds 0.01 for each level the enemy is above
	/// the player.
	/// </summary>
	private float DMGADD = 1f;
	private int GetTP;
	private double dmgbuff;
	private double dwork;
	private double work;
	private double crwork;
	private double bstwork;
	private string ATKSTRINGBUFF = string.Empty; 
	private float expmag = 1f;
	private float expg;
	private float goldmag = 1f;
	/// <summary>
	/// Written by CritCalc on every hit and passed to DamageShow for that same hit.
	/// </summary>
	private bool CritFlg = false;
	private int lv = 1;
	private int fc;
	private int Randomi = 0;
	private float fbuff = 0;
	private int matmag = 0;
	private int magcount = 0;
	private int matrand = 0;
	/// <summary>
	/// Dead can be reached by several hits in a row, and this flag makes its payout and drops run
	/// once.
	/// </summary>
	private bool DeadFlg = false;
	private GameObject MBUFF;
	private GameObject MATBUFF;
	private float px = 0;
	private float py = 0;
	private long drainbuff = 0;
	private int drbuff = 0;

	private long NHP;        //たち現在のHP
	private long MAXHP;      //たち最大HP
	/// <summary>
	/// Code across this class treats the value 2 as a boss: boss message, boss label, no random
	/// stun, double attacks, guaranteed material drop with a 5x multiplier, and stage clear on
	/// death.
	/// </summary>
	private int MOBELEM = 0;//0:属性なし 1:火 2:水 3:風
	private int ATKELEM = 0;//0:属性なし 1:火 2:水 3:風
	private int ATKPER = 0;
	private float END_DP = 0f;
	private float STR_DP = 0f;

	private float randpos;
	private double randp;
	private int atkbuff;
	private float hpfbuff;

	/// <summary>
	/// Remains false until Start has finished computing stats, and OnTriggerEnter2D ignores every
	/// collider until then.
	/// </summary>
	private bool SetupF = false;
	private int crbuff;
	private int crbuff2;
	private int atkelembuff = 0;
	private bool mat100 = false;
	/// <summary>
	/// Number of levels the enemy is above the player, clamped to zero or more so that weaker
	/// enemies get no damage bonus.
	/// </summary>
	private int LvMargin;
	/// <summary>
	/// Either 1 or 2, chosen per attack in Update and carried as the last field of the attack
	/// collider's name.
	/// </summary>
	private int atkcountelem = 1; //1倍


	//フィールド数など　ここから 
	void Start () {
		mobc = GSD.MOBC_GL;

		//レベル決定
		if (GSD.STAGE_NO_GL != 99) {
			// Stage number 99 selects the special-stage table, and both tables are indexed from 1.
			// Integer Random.Range excludes its maximum, so lv ends up between LV_MIN and LV_MAX
			// minus 1.
			lv = Random.Range (GSD.STAGE_LIST_GL [GSD.STAGE_NO_GL - 1].LV_MIN, GSD.STAGE_LIST_GL [GSD.STAGE_NO_GL - 1].LV_MAX);
		} else {
			lv = Random.Range (GSD.STAGE_SP_LIST_GL [GSD.STAGE_SP_NO_GL - 1].LV_MIN, GSD.STAGE_SP_LIST_GL [GSD.STAGE_SP_NO_GL - 1].LV_MAX);
		}
		LvMargin = lv - PLAYER_C.PL_LV;
		if (LvMargin <= 0) {
			LvMargin = 0;
		}

		//フィールド数展開
		if (GSD.STAGE_NO_GL != 99) {
			fc = GSD.STAGE_LIST_GL [GSD.STAGE_NO_GL - 1].FIELD_CNT;
		} else {
			fc = GSD.STAGE_SP_LIST_GL [GSD.STAGE_SP_NO_GL - 1].FIELD_CNT;
		}

		//フィールド数至上主義
		//フィールド数の多い順にヤバくしていく
		if (fc > 20) {
			// The multipliers compound and each result is floored. Example with lv 40 and fc 120:
			// 40 becomes 44, then 50.6 floors to 50, then 55, and the last step is skipped because
			// fc is not above 200.
			lv = Mathf.FloorToInt (lv * 1.1f);
			if (fc > 50) {
				lv = Mathf.FloorToInt (lv * 1.15f);
				if (fc > 100) {
					lv = Mathf.FloorToInt (lv * 1.1f);
					if (fc > 200) {
						lv = Mathf.FloorToInt (lv * 1.1f);
					}
				}
			}
		}



		MOBELEM = mobc.MOB_ELEM;
		float myokyu = 1f;
		// Holds whenever fc is a multiple of ten, zero included. A non-boss becomes the tinted,
		// enlarged variant with a 1.3 multiplier. A boss is only enlarged and keeps a multiplier
		// of 1.
		if (fc % 10 == 0) {
			if (MOBELEM != 2) {
				myokyu = 1.3f;

				this.gameObject.GetComponent<SpriteRenderer> ().color = GSD.ColorGet ("#7888A8FF");
				this.gameObject.transform.localScale = new Vector2 (1.75f,1.75f);
			} else {
				this.gameObject.transform.localScale = new Vector2 (2.2f,2.2f);
			}
		}

		// Example: base HP 100, 20 HP per level, lv 10 and myokyu 1.3 give (100 + 200) × 1.3 = 390
		// before the random spread is applied below.
		MAXHP = Mathf.FloorToInt ((mobc.MOB_BASE_HP + (mobc.MOB_HP * lv)) * myokyu);
		// Attack is the only combat stat that the variant multiplier leaves unscaled. Level
		// affects damage only through DMGADD.
		ATK = mobc.MOB_ATK;
		DEF   = Mathf.FloorToInt(mobc.MOB_DEF * myokyu);
		HIT   = Mathf.FloorToInt(mobc.MOB_HIT * myokyu);
		AVOID   = Mathf.FloorToInt(mobc.MOB_AVOID * myokyu);

		ATKSPD      = mobc.MOB_ATK_SPD;
		ATKSPDBUFF = ATKSPD;
		CRIT = mobc.MOB_CRITICAL;
		CRITM = mobc.MOB_CRITICAL_MINUS;

		DMGCUT      = mobc.MOB_DAMAGE_CUT;
		EXP         = Mathf.FloorToInt((mobc.MOB_EXPBASE + (mobc.MOB_EXP * lv)) * myokyu);
		GOLD        = Mathf.FloorToInt(mobc.MOB_GOLD * myokyu);
		ATKELEM = mobc.MOB_ATK_ELEM;
		ATKPER = mobc.MOB_ATK_PER;
		// Example: an enemy 15 levels above the player with MOB_DMG_ADD 1 gets DMGADD 1.15.
		DMGADD = mobc.MOB_DMG_ADD + (LvMargin / 100f);

		//変動デバフ
		float dptmp = Random.Range (0.85f, 1.15f);
		// One shared roll, between 0.85 and 1.15, scales HP, EXP and gold together, so a tougher
		// enemy also pays more.
		MAXHP = Mathf.FloorToInt (MAXHP * dptmp);
		EXP = Mathf.FloorToInt (EXP * dptmp);
		GOLD = Mathf.FloorToInt (GOLD * dptmp);
		// Current HP starts full only after the spread is applied, so the HP bar starts at exactly
		// 1.
		NHP = MAXHP;


		//ティアの食べかす所持でマテリアルドロップ確定
		if(GSD.OTHERITEM_COUNT_CHECK("1024") >= 1){
			// When the other-item count for ID "1024" is at least one, Dead skips the material
			// roll and always drops.
			mat100 = true;
		}

		if(MOBELEM == 2){
			GSD.COGL_SCRIPT.POP_F_MESSAGE ("ボスが出現しました！",0);
		}
		//モブ座標取得
		px = this.gameObject.transform.localPosition.x;
		py = this.gameObject.transform.localPosition.y;

		//EXP効率
		if (PLAYER_C.PL_EXPUP_S > 0) {	// 成長経験値
			expmag += 1f;
		}

		// crbuff is a shared scratch field. The skill adds 1% per point, and only values above 1
		// count.
		crbuff = GSD.NOW_STATUS_GET ("EXP");	// CUFAスキル
		if (crbuff > 1) {
			expmag += crbuff * 0.01f;
		}

		// BASE_EXP is a percentage, so 100 adds nothing and 120 adds 0.2.
		expmag += (GSD.BASE_EXP/100f) - 1f;	// 職業によるEXP補正

		// Example: EXP 200 with the growth bonus (+1) and a skill value of 10 (+0.1) gives expmag
		// 2.1 and EXP 420, which EXPCUTH then scales.
		EXP = Mathf.FloorToInt (EXP * expmag);
		EXP = Mathf.FloorToInt (EXP * GSD.EXPCUTH);

		crbuff = GSD.NOW_STATUS_GET ("GOLD");	// CUFAスキル
		if (crbuff > 1) {
			goldmag += crbuff * 0.01f;
		}
		GOLD = Mathf.FloorToInt (GOLD * goldmag);

		// Draws the full HP bar and sets the HP number text.
		GAGE_CHANGE ();

		//ボスに至ってはEXなどは出さないで、名前が被るため結合する
		if(myokyu > 1){
			GSD.MOBNAME.text = mobc.MOB_NAME + "EX  Lv."+lv.ToString();
		}else if(MOBELEM == 2){
			GSD.MOBNAME.text = mobc.MOB_NAME + "Boss  Lv."+lv.ToString();
		}else{
			GSD.MOBNAME.text = mobc.MOB_NAME + " Lv."+lv.ToString();
		}

		//唯一、レベルシフトのみ敵の名前色に使われる模様
		int bufflv = lv - PLAYER_C.PL_LV;
		if(bufflv >= 50){
			GSD.MOBNAME.color = GSD.ColorGet("#520000FF");
		}if(bufflv >= 30 && bufflv <= 49){
			GSD.MOBNAME.color = GSD.ColorGet("#9B0000FF");
		}if(bufflv >= 10 && bufflv <= 29){
			GSD.MOBNAME.color = GSD.ColorGet("#FF6868FF");
		}if(bufflv >= 1 && bufflv <= 9){
			GSD.MOBNAME.color = GSD.ColorGet("#FFB0B0FF");
		}if(bufflv <= 0){
			GSD.MOBNAME.color = GSD.ColorGet("#FFFFFFFF");
		}
		// From here on, OnTriggerEnter2D starts processing hits.
		SetupF = true;
	}
	//　フィールド数など　ここまで


	void Update () {
		// The countdown pauses while the player is dead or the enemy is stunned.
		if(GSD.DEAD_FLG == false && GSD.MOB_STAN_FLG == false){
			ATKSPDBUFF -= Time.deltaTime;
			if(ATKSPDBUFF <= 0f){
				ATKSPDBUFF = ATKSPD;
				//敵カウンター属性
				if(ATKPER >= Random.Range(0,101)){
					atkelembuff = ATKELEM;
				}else{
					atkelembuff = 0;
				}
				// A boss gets two attacks on 51 of 101 rolls. Other enemies always get one.
				if(MOBELEM == 2){
					//ボスは本気を出して同期間2回攻撃してくる
					if(50 >= Random.Range(0,101)){
						atkcountelem = 2;
					}else{
						atkcountelem = 1;
					}
				}else{
					atkcountelem = 1;
				}
				atkbuff = Mathf.FloorToInt(ATK * DMGADD);
                //下記の条件により変動
				ATKSTRINGBUFF = "EATK-" + atkbuff + "-" + HIT.ToString() + "-" + CRIT.ToString() + "-"+atkelembuff.ToString()+"-"+atkcountelem.ToString();

				iTween.PunchPosition( gameObject, iTween.Hash("x", 0.5f, "delay", 0, "time", 0.3f));

				ColliderShow(ATKSTRINGBUFF);
			}
		}
	}

	/// <summary>
	/// Inside FixedUpdate, Time.deltaTime returns the fixed timestep. Every second the enemy is
	/// moved back to px, py, which undoes any drift left by the iTween punch and shake.
	/// </summary>
	void FixedUpdate() {
		ftime -= Time.deltaTime;
		//1秒ごとにモブの位置調整
		if(ftime < 0f){
			ftime = 1f;
			this.gameObject.transform.localPosition = new Vector2(px,py);
		}
	}

	/// <summary>
	/// Creates the enemy attack collider at the player group's position, parented under the stage
	/// objects, with the given name.
	/// </summary>
	public void  ColliderShow(string collidername){
		GameObject atkcollider = (GameObject)Instantiate(GSD.A_ATKCOL, new Vector3(0,0,20),Quaternion.identity);
		if(atkcollider != null){
			atkcollider.name = collidername;
			atkcollider.transform.SetParent (GSD.STAGE_OBJECTS.transform);
			atkcollider.transform.position = GSD.PLAYERGROUP.transform.position;

			atkcollider.transform.localScale = new Vector2(1f,1f);
		}
	}


	private void GAGE_CHANGE(){
		// The ratio is rounded to two decimals by formatting and parsing the text. Example: NHP 37
		// and MAXHP 120 give 0.308, which becomes 0.31 for the bar's x scale.
		hpfbuff = float.Parse(((double)NHP / (double)MAXHP).ToString("F2"));
		GSD.MOBHP_VAR_TR.transform.localScale = new Vector2(hpfbuff,1f);
		// The numeric HP text shows only while the SENRI status is positive.
		if(GSD.NOW_STATUS_GET("SENRI") > 0){
			GSD.MOBHPVAR_VALUE_TEXT.text = NHP.ToString();
		}else{
			GSD.MOBHPVAR_VALUE_TEXT.text = string.Empty;
		}
	}

	void  OnTriggerEnter2D (Collider2D col) {
		// Once setup is done, every collider without "PLAYER" in its name is destroyed, even one
		// that matches none of the four attack patterns below.
		if(col.name.IndexOf("PLAYER")<0 && SetupF == true){
			colname = col.name;
			//衝突しているオブジェクトを破壊
			Destroy(col.gameObject); 
			GSD.ENDATK = GSD.NOW_STATUS_GET("ATK");
			// Damage and strength statuses become multipliers. Example: DMG 50 gives 1.5 and STR
			// 100 gives 1.5, and these are read again on each hit.
			END_DP = 1 + float.Parse(GSD.NOW_STATUS_GET("DMG").ToString("F")) / 100;	// DMG割合
			STR_DP = 1 + float.Parse(GSD.NOW_STATUS_GET("STR").ToString("F")) / 200;	// STR割合
			//通常攻撃コリジョンの場合はコリジョンから攻撃
			if (colname.IndexOf("A_ATKCOL") > -1) {
				// A true result from HitCalc starts the attack, and false shows MISS with no
				// damage.
				if(GSD.COGL_SCRIPT.HitCalc(GSD.NOW_STATUS_GET("HIT"),AVOID,0))
				{
					if(PLAYER_C.KEIRYOU == 0){
						GSD.SlashClipScript_GL.acPlay ();
						GSD.DagekiAudio.GetComponent<ClipPlayScript> ().acPlay ();
					}

					// スタン処理 ※但しボスには効かない
					if(MOBELEM != 2){
						// The roll runs from 0 to 9999, so a STAN value of 100 stuns on 101 of
						// 10000 rolls.
						if (Random.Range (0, 10000) <= GSD.NOW_STATUS_GET("STAN")) {
							GSD.MobStanTime = 1;
						}
					}

					StartCoroutine (AttackIE(0));
				}else{
					GSD.COGL_SCRIPT.POP_DAMAGE("MISS",false);
				}
				
			}
			//横斬り攻撃の場合は落ち着いて攻撃
			if (colname.IndexOf("S_ATK2") > -1) {
				if(GSD.COGL_SCRIPT.HitCalc(GSD.NOW_STATUS_GET("HIT"),AVOID,0))
				{
					for(int i=0;i<3;i++){
						GSD.KnockClip.GetComponent<ClipPlayScript>().acPlay ();
					}
					StartCoroutine (AttackIE(1));
				}else{
					GSD.COGL_SCRIPT.POP_DAMAGE("MISS",false);
				}
				
			}
			//エラン攻撃の場合
			if (colname.IndexOf("S_ATK3") > -1) {
				if(GSD.COGL_SCRIPT.HitCalc(GSD.NOW_STATUS_GET("HIT"),AVOID,0))
				{
					if(MOBELEM == 2){
						// A boss is stunned on 2 of 3 rolls, and other enemies always are.
						if(Random.Range(0,3) <= 1){
							GSD.MobStanTime = 1;
						}
					}else{
						GSD.MobStanTime = 1;
					}
					GSD.Knock2Clip.GetComponent<ClipPlayScript>().acPlay ();
					StartCoroutine (AttackIE(2));
				}else{
					GSD.COGL_SCRIPT.POP_DAMAGE("MISS",false);
				}
				
			}
			//地雷の場合
			if (colname.IndexOf("S_ATK4") > -1) {
				if(GSD.COGL_SCRIPT.HitCalc(GSD.NOW_STATUS_GET("HIT"),AVOID,0))
				{
					GSD.Knock3Clip.GetComponent<ClipPlayScript>().acPlay ();
					StartCoroutine (AttackIE(3));
				}else{
					GSD.COGL_SCRIPT.POP_DAMAGE("MISS",false);
				}
				
			}
		}
	}

	/// <summary>
	/// elems picks the row in the skill tables: 0 is the normal attack and 1 to 3 are skills. Each
	/// hit waits 0.08 seconds, so damage lands over time. When Dead destroys the object, Unity
	/// stops the coroutine with it.
	/// </summary>
	public IEnumerator  AttackIE (int elems){

		int atkc = 1;
		int kakutoku = 1;//敵を倒した時のみ
		if(elems == 0){
			// The normal attack hits ATKCOUNT + 1 times and earns one extra TP per hit through
			// kakutoku. Skills 1 and 2 hit once, and skill 3 takes its count from AssalutCount.
			atkc = GSD.NOW_STATUS_GET("ATKCOUNT") + 1;
			kakutoku = 1;
		}else{
			kakutoku = 0;
		}
		if(elems == 3){
			atkc = GSD.AssalutCount(PLAYER_SLV_C.S_ATK_ARRAY[elems]);
		}



		for (int i = 0; i < atkc; i++) {

			// Computed for every hit, but added to TP below only for the normal attack.
			GetTP = Mathf.FloorToInt(SKILL_C.DETAIL_ATK_LIST[elems].syouhitp * PLAYER_SLV_C.S_ATK_ARRAY[elems]) + kakutoku;
			//TP処理
			if(elems == 0){
				PLAYER_C.PL_NOW_TP += GetTP;
			}

			//TP変動スキル
			PLAYER_C.PL_NOW_TP += (ObscuredInt)GSD.NOW_STATUS_GET("TP_ADD");

			// Example: ENDATK 100, damage factor 0.5 and skill level 2 give 100 + 100 = 200, and
			// with both multipliers at 1.5 this becomes 450.
			dwork  = (GSD.ENDATK + Mathf.Floor(GSD.ENDATK * SKILL_C.DETAIL_ATK_LIST[elems].iryokuzoukati * PLAYER_SLV_C.S_ATK_ARRAY[elems])) * END_DP * STR_DP;
			if (CritCalc ()) {
				crbuff2 = GSD.NOW_STATUS_GET ("CRDMG");
				// A critical hit multiplies damage by 2 plus CRDMG/100, so CRDMG 50 gives 2.5x.
				crwork = GSD.DoubleConv (2.0 + (crbuff2 / 100.0));
				dwork *= crwork;
			}

			if(elems >= 1){
				if( GSD.NOW_STATUS_GET("SKILLBST") > 0){
					// Skills, not normal attacks, gain 20% when the SKILLBST status is positive.
					bstwork = GSD.DoubleConv(dwork + (dwork * 0.2));
					dwork = bstwork;
				}
			}

			// エフェクト
			if (PLAYER_C.KEIRYOU == 0) {
				if (elems == 0) {
					if (GSD.EF_FLG_GL) {
						MBUFF = (GameObject)Instantiate (GSD.NATKEFFECT, new Vector3 (0, 0, 20), Quaternion.identity);
						if (MBUFF != null) {
							// The same offset is used for x and y, so the effect shifts along a
							// diagonal.
							randpos = Random.Range (-20f, 20f);
							MBUFF.transform.SetParent (GSD.EGroupGL.transform);
							MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.MOB_GROUP.transform.position);
							MBUFF.transform.position = new Vector2 (MBUFF.transform.position.x + randpos, MBUFF.transform.position.y + randpos);
						}
					}
				} else {
					if (GSD.EF_FLG_GL) {
						MBUFF = (GameObject)Instantiate (GSD.AEF_GL[elems], new Vector3 (0, 0, 20), Quaternion.identity);
						if (MBUFF != null) {
							randpos = Random.Range (-20f, 20f);
							MBUFF.transform.SetParent (GSD.EGroupGL.transform);
							MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.MOB_GROUP.transform.position);
							MBUFF.transform.position = new Vector2 (MBUFF.transform.position.x + randpos, MBUFF.transform.position.y + randpos);
						}
						if (elems == 3) {
							// Skill 3 spawns a second effect, AEF_GL[5], on top of its own.
							MBUFF = (GameObject)Instantiate (GSD.AEF_GL[5], new Vector3 (0, 0, 20), Quaternion.identity);
							if (MBUFF != null) {
								randpos = Random.Range (-20f, 20f);
								MBUFF.transform.SetParent (GSD.EGroupGL.transform);
								MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.MOB_GROUP.transform.position);
								MBUFF.transform.position = new Vector2 (MBUFF.transform.position.x + randpos, MBUFF.transform.position.y + randpos);
							}
						}
					}
				}
			}


			//2ヒット目から再生
			if (PLAYER_C.KEIRYOU == 0 && i > 0) {
				GSD.DcountAudio.GetComponent<ClipPlayScript> ().acPlay ();
			}



			// 武器攻撃時にダメージ式
			randp = Random.Range (0.8f, 1.2f);
			// Defense is subtracted before DMGCUT. A result under 1 becomes 0, the random 0.8 to
			// 1.2 factor follows, and the minimum damage is 1. Example: 450 − 50 = 400, and a
			// factor of 1.1 gives 440. If DEF is 500, the result is 1.
			dmgbuff = dwork - (DEF);
			work = dmgbuff * DMGCUT;
			if (work < 1) {
				work = 0;//攻撃力を超えていたら0
			}

			dwork = GSD.DoubleConv (work * randp);

			if (dwork < 1) {
				dwork = 1;//最低ダメージは1
			}


			// HPドレインスキル
			drbuff = GSD.NOW_STATUS_GET ("HP_DRAIN");
			if (drbuff > 0) {
				// The drain is in tenths of a percent of damage, with a minimum of 1. Example:
				// HP_DRAIN 25 and 440 damage give 11 HP.
				drainbuff = GSD.FDC((dwork * ((drbuff) / 1000.0)));
				if (drainbuff < 1) {
					drainbuff = 1;
				}
				PLAYER_C.PL_NOW_HP += (int)drainbuff;
				GSD.COGL_SCRIPT.TextShow (drainbuff.ToString(), 0.3f, 5,false);
			}

			// TPドレインスキル
			drbuff = GSD.NOW_STATUS_GET ("TP_DRAIN");
			if (drbuff > 0) {
				drainbuff = GSD.FDC((dwork * ((drbuff) / 1000.0)));
				if (drainbuff < 1) {
					drainbuff = 1;
				}
				PLAYER_C.PL_NOW_TP += (int)drainbuff;
				GSD.COGL_SCRIPT.TextShow (drainbuff.ToString(), 0.6f, 6,false);
			}

			// CritFlg here comes from this hit's CritCalc.
			DamageShow (dwork, CritFlg);

			//少し間隔を開けている
			yield return new WaitForSeconds(0.08f);
		}
	}

	/// <summary>
	/// Critical chance is in tenths of a percent: the player's CRITICAL minus the enemy's CRITM,
	/// compared with a roll from 0 to 999. Example: 150 − 50 = 100 succeeds on rolls 0 to 99, which
	/// is 10%. Also overwrites the shared work field.
	/// </summary>
	public bool CritCalc(){
		//クリティカル計算
		//クリティカルが　乱数よりも大きいとヒット
		crbuff = GSD.NOW_STATUS_GET("CRITICAL");
		crbuff = crbuff-CRITM;
		work = Random.Range(0, 1000);
		if (crbuff > work)
		{
			CritFlg = true;
			if(PLAYER_C.KEIRYOU == 0){
				GSD.CriticalClip_GL.acPlay ();
			}
			return true;
		}
		else
		{
			CritFlg = false;
			return false;
		}

	}

	private void DamageShow(double dmg,bool cflg){
		GSD.COGL_SCRIPT.POP_DAMAGE(dmg.ToString(),cflg);
		if(PLAYER_C.KEIRYOU == 0){
			iTween.ShakePosition( gameObject, iTween.Hash("y", 0.08f,"x", 0.08f, "delay", 0, "time", 0.2f));
		}

		// Damage is truncated to a whole number. Reaching zero or less calls Dead, and otherwise
		// the bar is redrawn.
		NHP = NHP - (long)dmg;
		if(NHP <= 0){
			Dead();
		}else{
			GAGE_CHANGE ();
		}
	}




	void Dead(){
		if(DeadFlg == false){
			DeadFlg = true;
			// Rewards are added and saved before any effects or drops.
			PLAYER_C.PL_GOLD += GOLD;
			PLAYER_C.PL_GOLD_ALL += GOLD;

			PLAYER_C.PL_EXP += EXP;
			PLAYER_C.PL_EXP_ALL += EXP;
			PLAYER_C.PL_SAVE ();

			//プレイヤーのゲージMAX
			GSD.P_2.transform.localScale = new Vector2(1,1);

			GameObject exs = null;


			if (PLAYER_C.KEIRYOU == 0) {
				exs = (GameObject)Instantiate (GSD.GoldAnim, new Vector3 (0, 0, 20), Quaternion.identity);
				if (exs != null) {
					//親オブジェクト変更
					exs.transform.SetParent (GSD.EGroupGL.transform);
					//座標変換
					exs.transform.position = Camera.main.WorldToScreenPoint (GSD.MOB_GROUP.transform.position);
				}

				exs = (GameObject)Instantiate (GSD.EXPANIM, new Vector3 (0, 0, 20), Quaternion.identity);
				if (exs != null) {
					//親オブジェクト変更
					exs.transform.FindChild ("expt").GetComponent<Text> ().text = "EXP+"+EXP.ToString();
					exs.transform.SetParent (GSD.EGroupGL.transform);

					expg = Random.Range (0.1f, 0.8f);
					//座標変換
					exs.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.PLAYER_OBJ.transform.position.x+expg, GSD.PLAYER_OBJ.transform.position.y));
				}


				exs = (GameObject)Instantiate (GSD.GOLDANIMS, new Vector3 (0, 0, 20), Quaternion.identity);
				if (exs != null) {
					exs.transform.FindChild ("expt").GetComponent<Text> ().text = "+"+GOLD.ToString();
					exs.transform.SetParent (GSD.EGroupGL.transform);
					exs.transform.position = Camera.main.WorldToScreenPoint (GSD.PLAYER_OBJ.transform.position);
					expg = Random.Range (0.1f, 0.4f);
					exs.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.PLAYER_OBJ.transform.position.x+expg, GSD.PLAYER_OBJ.transform.position.y + 0.3f));
				}
			}


			if(mat100 == false){
				// The roll runs from 0 to 100 + MAT_P and drops at 42 or above, so with MAT_P 0
				// that is 59 of 101 rolls. mat100 forces 101, and bosses always drop.
				matrand = Random.Range (0, 101 + GSD.NOW_STATUS_GET ("MAT_P"));	//マテリアルドロップ判定
			}else{
				matrand = 101;
			}
			if(matrand >= 42 || MOBELEM == 2){
				if(GSD.STAGE_NO_GL > 5){
					// Past stage 5, the material type can also be 5, which MATERIAL_DROP adds to
					// the soul stock.
					matrand = Random.Range(0, 6);
				}else{
					matrand = Random.Range(0, 5);
				}

				MATERIAL_DROP(matrand, GSD.STAGE_NO_GL, MOBELEM);
			}
			//チェストドロップ
			if(Random.Range (0, 101) <= GSD.CHEST_MAG + GSD.NOW_STATUS_GET ("CHEST_DROP")){
				int DropIR = Random.Range (0, GSD.DITEM_LIST_GL.Count);
				string nm = string.Empty;
				nm = GSD.DITEM_LIST_GL [DropIR].ITEM_ID;
				int elem = GSD.ITEMDIC [nm].ITEM_EQ_ELEM;
				string iname = GSD.ITEMDIC [nm].ITEM_NAME;
				//ドロップ確率で判定が通ったら
				if(GSD.ITEMDIC [nm].ITEM_DR_KEISU >= Random.Range(1,201)){
					exs = (GameObject)Instantiate (GSD.CHEST_GL, new Vector3 (0, 0, 20), Quaternion.identity);
					if (exs != null) {
						exs.name = "CHEST" + (Random.Range (0, 99999)).ToString ();
						exs.transform.SetParent (GSD.CHESTGROUP_GL.transform);
						ChestScript csc = exs.GetComponent<ChestScript> ();
						csc.cbc = new CHESTBUFF_C ();
						csc.cbc.ITEM_ELEM = 1;
						int rlplus = 0;
						//ドロップの独自計算
						int ridd = 0;
						csc.cbc.ITEM_ID = nm;
						//+表記
						csc.cbc.ITEM_PVALUE = Random.Range (0, GSD.DR_PLUS_MAX);
						csc.cbc.ITEM_PVALUE = GSD.DR_P_CALC (csc.cbc.ITEM_PVALUE);
						//レア表記
						csc.cbc.ITEM_RARE = 0;//ノーマル確定
						if (GSD.STAGE_NO_GL >= 3) {
							rlplus = GSD.DR_RLP_ADD (GSD.STAGE_NO_GL,GSD.STAGE_SP_NO_GL);
							// Rare needs stage 3 or later. Example: rlplus 2, DR_R 8 and RAREDROP
							// 5 give floor(10 × 1.5) = 15, which succeeds on 16 of 100 rolls.
							// Legendary is tried only after a rare success on stage 8 or later.
							ridd = Mathf.FloorToInt ((rlplus + GSD.DR_R) * (1 + (GSD.NOW_STATUS_GET ("RAREDROP") * 0.1f)));
							if (Random.Range (0, 100) <= ridd) {
								csc.cbc.ITEM_RARE = 1;
								if (GSD.STAGE_NO_GL >= 8) {
									ridd = Mathf.FloorToInt ((rlplus + GSD.DR_L) * (1 + (GSD.NOW_STATUS_GET ("LEGEDROP") * 0.1f)));
									if (Random.Range (0, 100) <= ridd) {
										csc.cbc.ITEM_RARE = 2;
									}
								}
							}
						}
						//OP表記
						if (Random.Range (0, 101) <= GSD.DR_OP1 + GSD.LUCKCALC(1)) {
							csc.cbc.ITEM_OP1 = GSD.COGL_SCRIPT.OPNO_RANDGET_DROP ();
							csc.cbc.ITEM_OP1_V = Random.Range (1, GSD.OP_LIMIT_LIST_GL [csc.cbc.ITEM_OP1].DROP_V_MAX + 1);
							csc.cbc.ITEM_OP1_V = GSD.DR_OP_CALC (csc.cbc.ITEM_OP1,csc.cbc.ITEM_OP1_V, Random.Range (0, 3));

							if (GSD.STAGE_NO_GL >= 4 && Random.Range (0, 101) <= GSD.DR_OP2 + GSD.LUCKCALC(2)) {
								csc.cbc.ITEM_OP2 = GSD.COGL_SCRIPT.OPNO_RANDGET_DROP ();
								csc.cbc.ITEM_OP2_V = Random.Range (1, GSD.OP_LIMIT_LIST_GL [csc.cbc.ITEM_OP2].DROP_V_MAX + 1);
								csc.cbc.ITEM_OP2_V = GSD.DR_OP_CALC (csc.cbc.ITEM_OP2,csc.cbc.ITEM_OP2_V, Random.Range (0, 3));

								if (GSD.STAGE_NO_GL >= 10 &&  Random.Range (0, 101) <= GSD.DR_OP3 + GSD.LUCKCALC(3)) {
									csc.cbc.ITEM_OP3 = GSD.COGL_SCRIPT.OPNO_RANDGET_DROP ();
									csc.cbc.ITEM_OP3_V = Random.Range (1, GSD.OP_LIMIT_LIST_GL [csc.cbc.ITEM_OP3].DROP_V_MAX + 1);
									csc.cbc.ITEM_OP3_V = GSD.DR_OP_CALC (csc.cbc.ITEM_OP3,csc.cbc.ITEM_OP3_V, Random.Range (0, 3));
								}
							}
						}
						// With auto-collect off, the chest stays on screen near the enemy for the
						// player to tap. With it on, the item goes to the bag only if
						// ITEM_INV_CHECK allows it, and the chest object is destroyed in both
						// cases.
						if(PLAYER_C.PL_EQAUTO_GET == 0){
							exs.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x+Random.Range(-0.6f,1f),GSD.MOB_GROUP.transform.position.y+ Random.Range(-0.4f,0.03f)));
							iTween.PunchScale( exs, iTween.Hash("x", 0.72f, "y", 0.72f, "delay", 0.1f, "time", 0.35f));
						}else{
							//空きがあれば装備を渡す
							if(GSD.ITEM_INV_CHECK(1,elem)){
								PLAYER_C.PL_EQGET_COUNTER++;
								GSD.ITEM_EQ_INV_ADD (csc.cbc.ITEM_ID, csc.cbc.ITEM_PVALUE,csc.cbc.ITEM_OP1,csc.cbc.ITEM_OP1_V,csc.cbc.ITEM_OP2,csc.cbc.ITEM_OP2_V,csc.cbc.ITEM_OP3, csc.cbc.ITEM_OP3_V, csc.cbc.ITEM_RARE, false, false,0,0);
								GSD.EqetClip.GetComponent<ClipPlayScript>().acPlay ();
								string rarem = "[ノーマル]";
								switch(csc.cbc.ITEM_RARE){
								case 1:
									rarem = "[レア]";
									break;
								case 2:
									rarem = "[レジェンド]";
									break;
								}
								if(csc.cbc.ITEM_PVALUE > 0){
									GSD.COGL_SCRIPT.POP_F_MESSAGE ("獲得:"+iname+"+"+csc.cbc.ITEM_PVALUE.ToString()+rarem,1);
								}else{
									GSD.COGL_SCRIPT.POP_F_MESSAGE ("獲得:"+iname+rarem,1);
								}
							}else{
							}
							Destroy (exs);
						}
					}
				}else{
				
				}

			}

			//魔法道具
			int magic = GSD.ART_MAG;
			if(GSD.STAGE_NO_GL < 15){//ドロップ率修正
				// Below stage 15 the pool is 500, and a single value out of the pool wins, so the
				// chance is 1 in magic. Only stages 1 to 30 roll at all.
				magic = 500;
			}
			if(GSD.STAGE_NO_GL >= 1 && GSD.STAGE_NO_GL <= 30){
				if(Random.Range (0, magic) == 125){	// 0.2%
					PLAYER_C.PL_ART_COUNTER++;

					GSD.ARTIFACT_LIST[GSD.STAGE_NO_GL-1]++;
					//重要なのでここでも保存する
					PLAYER_C.PL_SML_SAVE();
					GSD.COGL_SCRIPT.POP_F_MESSAGE(GSD.ARTIFACT_C_LIST[GSD.STAGE_NO_GL-1].ART_NAME + "を獲得！",0);
					GameObject.Find("EqGetClip").GetComponent<ClipPlayScript>().acPlay();
				}
			}
			// A one-time flag that reveals INFOLIST[13] on the first kill.
			if(GSD.FLG_LIST[13] == 0){
				GSD.FLG_LIST [13] = 1;
				GSD.INFOLIST[13].SetActive (true);
			}

			GSD.MatClipScript_GL.acPlay ();	//倒したときにSE再生


			//ステージのフィールド数を1足す
			if(GSD.STAGE_NO_GL != 99){
				// The raised field count feeds the next spawn's level scaling and its every-tenth
				// variant check.
				GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL-1].FIELD_CNT ++;
			}else{
				GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL-1].FIELD_CNT ++;
			}

			//ボスの場合ステージ解放
			if(MOBELEM == 2)
			{

				// A boss kill marks the stage cleared. It moves to the next stage only while below
				// both STAGE_COUNTER and LIMIT_STAGE, and the pet hint appears once.
				if(GSD.STAGE_NO_GL != 99){
					GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL-1].S_CLEAR_FLG = 1;
					if(GSD.STAGE_NO_GL < GSD.STAGE_COUNTER){
						if(GSD.STAGE_NO_GL < GSD.LIMIT_STAGE){
							PLAYER_C.PL_SCLEAR ++;
							GSD.STAGE_NO_GL ++;
							GSD.COGL_SCRIPT.LABEL_POPUP (GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL-1].S_NAME);
							PLAYER_C.PL_ACC_STAGE ++;
							//ペット解放
							if((int)PLAYER_C.PL_SCLEAR >= 1){	//ボス倒したものとする
								if(GSD.FLG_LIST[16] == 0){
									GSD.FLG_LIST [16] = 1;
									PLAYER_C.FLG_SAVE ();
									GSD.COGL_SCRIPT.IWindowShow("ペットを1匹以上連れていると、スキルショートカットの右上にある「装備自動収集切替」をONにできます。こうすることで、ドロップした宝箱をタップしなくても勝手にカバンに入るようになりとても楽です。（※カバンに空きがない場合は取得できないので注意が必要です。）",true);
								}
							}

						}
					}

				}else{
					GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL-1].S_CLEAR_FLG = 1;
				}

				GSD.COGL_SCRIPT.POP_F_MESSAGE ("ボスの討伐に成功！", 0);

				if(GSD.STAGE_NO_GL != 99){
					// After advancing, the enemy list, stage sprite and drop list are rebuilt for
					// the new stage number.
					GSD.STAGE_C_LOADINGFLG_GL = true;//ロードフラグ更新
					GSD.MOBLIST_SET (); //モブリスト更新
					GSD.STAGE_SPRITE_SET ();
					GSD.DROPLIST_SET ();
				}

			}
			GSD.STAGE_SAVE ();

			//後始末
			GSD.GAGE_SHOW (0);


			if (PLAYER_C.KEIRYOU == 0) {
				MBUFF = (GameObject)Instantiate (GSD.KDANIM, new Vector3 (0, 0, 20), Quaternion.identity);
				if (MBUFF != null) {
					//親オブジェクト変更
					randpos = Random.Range (-10f, 10f);
					MBUFF.transform.SetParent (GSD.EGroupGL.transform);
					//座標変換
					MBUFF.transform.position = Camera.main.WorldToScreenPoint (GSD.MOB_GROUP.transform.position);
					MBUFF.transform.position = new Vector2 (MBUFF.transform.position.x + randpos, MBUFF.transform.position.y + randpos);
					MBUFF.transform.localScale = new Vector2 (3f, 3f);
				}
				//カメラリセット
				GSD.CAM_GL.transform.position = GSD.CAM_V2;
				//カメラに揺れアニメーション付与
				iTween.ShakePosition(GSD.CAM_GL, iTween.Hash("y", 0.057f,"x", 0.057f, "delay", 0, "time", 0.22f));
			}
			GSD.KnockClip.GetComponent<ClipPlayScript>().acPlay ();
			//敵倒した回数をカウントアップ
			PLAYER_C.PL_MOB_COUNTER ++;

			GSD.M_POPFLG = false;
			GSD.MobStanTime = 0;

			// Destroying the object also ends any AttackIE coroutine still running on it.
			Destroy (this.gameObject);
		}
	}

	/// <summary>
	/// no selects the material type (0 to 5) and melem the multiplier. Stage tiers set the upper
	/// bound: starting at 1, each of thresholds 1, 3, 5, 8, 10, 13, 15 and 18 adds 1, and
	/// thresholds 20, 24, 27 and 29 add 2. Stage 12 gives 6 and stage 29 or later gives 17.
	/// </summary>
	public void MATERIAL_DROP(int no, int stageno, int melem){

		//------マテリアルドロップ
		matmag = 1;
		magcount = 1;
		if(stageno != 99){
			//ステージグレードによるレアドロップ
			if(stageno >= 1){
				magcount++;
			}if(stageno >= 3){
				magcount++;
			}if(stageno >= 5){
				magcount++;
			}if(stageno >= 8){
				magcount++;
			}if(stageno >= 10){
				magcount++;
			}if(stageno >= 13){
				magcount++;
			}if(stageno >= 15){
				magcount++;
			}if(stageno >= 18){
				magcount++;
			}if(stageno >= 20){
				magcount += 2;
			}if(stageno >= 24){
				magcount += 2;		
			}if(stageno >= 27){
				magcount += 2;	
			}if(stageno >= 29){
				magcount += 2;	
			}
		}else{
			// Special stages use their own tiers, adding 2, 3 and 4 for a bound of up to 10.
			if(GSD.STAGE_SP_NO_GL >= 1){
				magcount += 2;
			}if(GSD.STAGE_SP_NO_GL >= 3){
				magcount += 3;
			}if(GSD.STAGE_SP_NO_GL >= 4){
				magcount += 4;
			}
		}
		// Between 1 and magcount, inclusive.
		Randomi = Random.Range(1,magcount+1);	//入手できるマテの数を決める

		switch(melem){
		case 0://泥モブ
			break;
		case 1://鉄塔モブ
			matmag = 2;//2倍
			break;
		case 2://ボスモブ
			matmag =  5;//5倍
			break;
		case 3://専用モブ
			break;
		}

		// Example: on stage 12, a roll of 4 against a boss gives 4 × 5 = 20, or 21 with MATHUNTER.
		magcount = Randomi * matmag;

		//マテリアルハンター所持ならば、マテリアルを再増量する
		if(GSD.NOW_STATUS_GET ("MATHUNTER") > 0){
			magcount ++;
		}

		switch(no){
		case 0:
			PLAYER_C.PL_GRASS += magcount;
			break;
		case 1:
			PLAYER_C.PL_WOOD += magcount;
			break;
		case 2:
			PLAYER_C.PL_CLOTH += magcount;
			break;
		case 3:
			PLAYER_C.PL_IRON += magcount;
			break;
		case 4:
			PLAYER_C.PL_STONE += magcount;
			break;
		case 5:
			PLAYER_C.PL_SOUL += magcount;
			break;
		}

		// The total material count grows along with the chosen stock.
		PLAYER_C.PL_MATERIAL += magcount;


		//演出
		if (PLAYER_C.KEIRYOU == 0) {
			// One flying icon per material unit.
			for (int i = 0; i < magcount; i++) {
				MATBUFF = (GameObject)Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity);
				if (MATBUFF != null) {
					MATBUFF.name = "MAT" + (Random.Range (0, 9999)).ToString ();
					MATBUFF.transform.FindChild ("img").GetComponent<Image> ().sprite = GSD.MAT_IMGLIST [no].sprite;
					//親オブジェクト変更
					MATBUFF.transform.SetParent (GSD.EGroupGL.transform);

					fbuff = Random.Range (0.9f, 1.2f);
					//座標変換
					MATBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + fbuff, GSD.PLAYER_OBJ.transform.position.y - fbuff / 3));

				}
			}
		}

		// Later stages shrink the roll's range, up to 15 less, which raises the chance of hitting
		// 50 and earning one legacy item.
		int mathard = GSD.STAGE_NO_GL / 2;
		if(mathard >= 15){
			mathard = 15;
		}
		if(Random.Range (1, GSD.LEGACY_DROP - mathard) == 50){
			PLAYER_C.PL_LEGACY++;
			PLAYER_C.PL_LEGACY_ALL++;
			if (PLAYER_C.KEIRYOU == 0) {
				MATBUFF = (GameObject)Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity);
				if (MATBUFF != null) {
					MATBUFF.name = "MAT" + (Random.Range (0, 99999)).ToString();
					MATBUFF.transform.FindChild ("img").GetComponent<Image> ().sprite = GSD.MAT_IMGLIST [6].sprite;
					//親オブジェクト変更
					MATBUFF.transform.SetParent (GSD.EGroupGL.transform);

					//座標変換
					MATBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.3f, GSD.PLAYER_OBJ.transform.position.y));
				}
			}

		}
		if(MOBELEM == 2){
			// The boss bonus repeats stage/3 times, clamped to between 1 and 10, and each pass
			// adds a legacy item and ORBK.
			int rdz = GSD.STAGE_NO_GL / 3;
			if(rdz < 1){
				rdz = 1;
			}
			if(rdz > 10){
				rdz = 10;
			}
			for(int i = 0;i<rdz;i++){
				PLAYER_C.PL_LEGACY++;
				PLAYER_C.PL_LEGACY_ALL++;
				PLAYER_C.PL_ORBK++;
				if (PLAYER_C.KEIRYOU == 0) {
					MATBUFF = (GameObject)Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity);
					if (MATBUFF != null) {
						MATBUFF.name = "MAT" + (Random.Range (0, 99999)).ToString();
						MATBUFF.transform.FindChild ("img").GetComponent<Image> ().sprite = GSD.MAT_IMGLIST [6].sprite;
						//親オブジェクト変更
						MATBUFF.transform.SetParent (GSD.EGroupGL.transform);

						//座標変換
						MATBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.3f, GSD.PLAYER_OBJ.transform.position.y));
					}
				}

				if(Random.Range(0,1) == 0){
					if (PLAYER_C.KEIRYOU == 0) {
						MATBUFF = (GameObject)Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity);
						if (MATBUFF != null) {
							MATBUFF.name = "MAT" + (Random.Range (0, 99999)).ToString();
							MATBUFF.transform.FindChild ("img").GetComponent<Image> ().sprite = GSD.MAT_IMGLIST [7].sprite;
							//親オブジェクト変更
							MATBUFF.transform.SetParent (GSD.EGroupGL.transform);

							//座標変換
							MATBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.3f, GSD.PLAYER_OBJ.transform.position.y));
						}
					}
					PLAYER_C.PL_ORBK++;
				}
			}

			if (PLAYER_C.KEIRYOU == 0) {
				MATBUFF = (GameObject)Instantiate (GSD.MATOBJ, new Vector3 (0, 0, 20), Quaternion.identity);
				if (MATBUFF != null) {
					MATBUFF.name = "MAT" + (Random.Range (0, 9999)).ToString();
					MATBUFF.transform.FindChild ("img").GetComponent<Image> ().sprite = GSD.MAT_IMGLIST [9].sprite;
					//親オブジェクト変更
					MATBUFF.transform.SetParent (GSD.EGroupGL.transform);

					//座標変換
					MATBUFF.transform.position = Camera.main.WorldToScreenPoint (new Vector2 (GSD.MOB_GROUP.transform.position.x + 0.3f, GSD.PLAYER_OBJ.transform.position.y));

				}
			}
			// Recomputed without the upper cap of 10, so item "1004" is granted stage/3 times, at
			// least once.
			rdz = GSD.STAGE_NO_GL / 3;
			if(rdz < 1){
				rdz = 1;
			}

			GSD.ITEM_INV_ADD("1004",rdz);

		}

		PLAYER_C.PL_SAVE ();

		// Saves progress, then refreshes the trade screen's material display with the new counts.
		GSD.COGL.GetComponent<SET_TRADE_SCRIPT> ().TRADE_MAT_SHOW_UPDATE ();
	}
}
