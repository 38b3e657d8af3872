/*
 * Keeps the game's shared state in one static class and offers helpers that read and write it. The
 * fields hold scene references (windows, texts, transforms, audio sources), master tables (items,
 * pets, option labels and limits), inventory lists, stage progress and tuning numbers; other
 * scripts fill the scene references at startup. STAGE_ON and STAGE_OFF switch between the town and
 * stage views, and MOBLIST_SET, DROPLIST_SET and STAGE_SPRITE_SET rebuild stage data from
 * STAGE_NO_GL and STAGE_SP_NO_GL. GET_EQOP_STATUS rebuilds the ADD_EQ_C totals from equipped gear,
 * pets, artifacts and held badges, and NOW_STATUS_GET then combines those totals with
 * BASE_STATUS_SET values and the BSLIST_GL point entries. ITEMSET, OPSET and PETSET must fill
 * their tables before any lookup by ID. Inventory changes are written through INVITEM_SAVE, and
 * stage progress through PlayerPrefs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public static class GSD {
	public static GameObject CODEWND;
	public static Transform FALLSELLBTNTR;
	public static GameObject REVIEW_ICON;
	public static GameObject REVIEWWND;
	public static GameObject RWN2;
	public static Animator PLANIM_GL;
	public static GameObject P_2;
	public static GameObject PLAYERGROUP;
	public static UnityEngine.UI.Text GOLDTEXTGL;
	public static UnityEngine.UI.Text ORBTEXTGL;
	public static UnityEngine.UI.Text LVTEXTGL;
	public static UnityEngine.UI.Text STATUSPOINTGL;
	/// <summary>
	/// Messages indexed by equipment slot number; ITEM_INV_CHECK shows DRNOT_MES[elem] when that
	/// slot's inventory is full, so it needs an entry for each slot index it is called with.
	/// </summary>
	public static List<string> DRNOT_MES;
	public static GameObject ORBICONOBJ;
	public static GameObject MOVIEICONS;
	public static GameObject MOVIEICONS2;
	public static GameObject MVCHECKWND;
	public static GameObject STORECHECK;
	public static GameObject CHEST_GL;
	/// <summary>
	/// Drop candidates for the current stage, replaced by DROPLIST_SET on each call. It is empty
	/// when no branch of that method matches.
	/// </summary>
	public static List<ITEM_C> DITEM_LIST_GL;
	public static Transform[] PLICON;
	public static List<Transform> MOBICON;
	public static List<int> FLG_LIST;
	public static List<GameObject> INFOLIST;
	public static GameObject EQDETAILWND;
	public static List<UnityEngine.UI.Text> eg_ItemText;
	public static List<CONSUME_INV_C> PASSY_C_LIST;
	public static List<EQUIP_INV_C> PASSY_E_LIST;
	public static List<ITEM_INV_C> PASSY_O_LIST;
	public static GameObject PASSYITEM_GL;
	public static Transform PASSYOYA;
	public static GameObject PASSYURIMONO;
	public static List<int> ARTIFACT_LIST;
	public static List<ART_C> ARTIFACT_C_LIST;
	public static UnityEngine.UI.Text AITEM_N_TXT;
	public static UnityEngine.UI.Text AITEM_D_TXT;
	public static GameObject ART_WND;
	public static GameObject CONGWND;
	public static GameObject CONGICON;
	public static long CONG_GOLD_ADD;
	public static long CONG_EXP_ADD;
	public static Vector2 CAM_V2;
	/// <summary>
	/// The four HEAL_ arrays run in parallel by heal skill index. ASPD_GET reads HEAL_FLG[1] to
	/// decide whether the attack-speed heal bonus applies, so HEAL_FLG needs at least two entries
	/// once it is assigned.
	/// </summary>
	public static int[] HEAL_TIME;
	public static Transform[] HEAL_OBJ;
	public static UnityEngine.UI.Text[] HEAL_TEXT;
	public static bool[] HEAL_FLG;
	public static GameObject GENERATIONSWND;
	public static List<GameObject> GEN_Q_BTNLIST;
	public static List<GameObject> GEN_WND_LIST;
	public static UnityEngine.UI.Text GEN_GET_LEGACY_TEXT;
	public static Transform[] SPAGE_ARRAY;
	public static Transform[] SPECIAL_ARRAY;
	public static int BASE_HP;
	public static int BASE_TP;
	public static int BASE_ATK;
	public static int BASE_DEF;
	public static int BASE_HIT;
	public static int BASE_AVOID;
	public static int BASE_CRITICAL;
	public static int BASE_STAN;
	public static int BASE_ADD_DMG;
	public static int BASE_ADD_DEF;
	public static int BASE_ADD_ATKCOUNT;
	public static int BASE_ADD_CRITICALDMG;
	public static UnityEngine.UI.Text[] MATERIAL_TEXTGL;
	public static UnityEngine.UI.Text[] ASELLMAT_TEXTGL;
	/// <summary>
	/// Stat point entries read by position: 0 is STR, 1 INT, 2 VIT, 3 DEX and 4 LUK in
	/// RETURN_STATUS and NOW_STATUS_GET. Each entry adds VALUE and ADDETCVALUE.
	/// </summary>
	public static List<BASE_S_C> BSLIST_GL;
	/// <summary>
	/// Master item table keyed by ID string. ITEMSET fills it, and lookups such as ITEMDIC[id]
	/// throw KeyNotFoundException for an ID it never received.
	/// </summary>
	public static Dictionary<string, ITEM_C> ITEMDIC;
	/// <summary>
	/// Flat copy of the item IDs that ITEMSETID takes from ITEMDIC.Values, used by ITEMSHOW's
	/// linear search. The list must be created before ITEMSETID runs.
	/// </summary>
	public static List<string> ITEMDIC_ID;
	/// <summary>
	/// Pet definitions keyed 0..9 by PETSET, which only adds, so the dictionary must already exist
	/// and be empty. GET_EQOP_STATUS looks pets up by PET_INV_C.PETID.
	/// </summary>
	public static Dictionary<int, PET_C> PETDIC;
	public static List<PET_INV_C> PET_INV_GL;
	public static List<PET_INV_C> PET_SELECT_GL;
	public static List<SpriteRenderer> PET_OBJ;
	public static GameObject PETDELWND;
	public static List<GameObject> FIELD_PET_LIST;
	public static GameObject EQAUTOGET_SPACE;
	/// <summary>
	/// Item icon data keyed by string, kept alongside ITEMDIC.
	/// </summary>
	public static Dictionary<string, ITEM_ICON_C> ITEMICONDIC;
	public static Sprite NULLSP;
	public static Sprite RARESP;
	public static Sprite LEGESP;
	public static int WINDOW_FLG_GL;
	public static int RENSEI_FLG_GL;
	public static Animator ITEMN_ANIM_GL;
	public static Transform GSTAR_OBJ_TR;
	public static Transform SSTAR_OBJ_TR;
	public static Transform GATYA_GSTAR_OBJ_TR;
	public static Transform GATYA_SSTAR_OBJ_TR;
	public static List<Transform> GSTAR_LIST;
	public static List<Transform> GATYA_GSTAR_LIST;
	/// <summary>
	/// Consumable, equipment and other-item inventories. E_INV_LIST_LIST_GL holds one list per
	/// equipment slot, 0 through 5, and GET_EQOP_STATUS reads them by those indexes.
	/// </summary>
	public static List<long> ALS_LIST_BUFF;
	public static List<CONSUME_INV_C> C_INV_LIST_GL;
	public static List<EQUIP_INV_C> E_INV_LIST_GL;
	/// <summary>
	/// Indexed by slot number as taken from ITEM_EQ_ELEM, so the outer list needs six inner lists
	/// before ITEM_EQ_INV_ADD or GET_EQOP_STATUS runs.
	/// </summary>
	public static List<List<EQUIP_INV_C>> E_INV_LIST_LIST_GL;
	public static List<EQUIP_INV_C> E_RANK_LIST_GL;
	public static List<ITEM_INV_C> O_INV_LIST_GL;
	/// <summary>
	/// Option label templates keyed 0..48 by OPSET; the {0} in each template takes the option value
	/// when formatted.
	/// </summary>
	public static Dictionary<int, string> OP_LIST_GL;
	public static Dictionary<int, string> P_OP_LIST_GL;
	/// <summary>
	/// Per-option limit records with the same keys as OP_LIST_GL, also built by OPSET.
	/// </summary>
	public static Dictionary<int, OP_LIMIT_C> OP_LIMIT_LIST_GL;
	public static int[] OP_NO_ARRAY_GL;
	public static List<string> OssanDetail;
	public static List<int> MATERIALTREE_TABLE;
	public static string[] SHORTCUT_ARRAY;
	public static SHORTCUT_C[] SHORTCUT_S_ARRAY;
	public static SHORTCUT_C[] SHORTCUT_I_ARRAY;
	public static long[] EXP_TABLE;
	public static GameObject SmallWND;
	public static GameObject EQPWindow;
	public static GameObject EQPRESULTWindow;
	public static GameObject TownBackWND;
	public static GameObject STAGEWND;
	public static GameObject ITEMWND;
	public static GameObject TRADEWND1;
	public static GameObject TRADEWND2;
	public static GameObject PETWND;
	public static GameObject TIPSWND;
	public static GameObject SHORTCUTWND;
	public static GameObject STATUSSETWND;
	public static GameObject EQUIP_PLPRATE;
	public static GameObject EQUIPALLWND;
	public static GameObject SELLWND;
	public static GameObject GATYAWindow;
	public static GameObject RENSEIWND1;
	public static GameObject MENUWND;
	public static GameObject EXITWND;
	public static GameObject MONBANWND;
	public static GameObject PASSYWND;
	public static GameObject SYNWND;
	public static GameObject STRONGWND1;
	public static GameObject RENSEI_RESULTWND;
	public static GameObject RCHANGE_RESULT_TEXT;
	public static GameObject IWindowsSHOW;
	public static GameObject ENTRYWND;
	public static GameObject RANKWND;
	public static GameObject ARTWND;
	public static GameObject SETTINGWND;
	public static GameObject SHOPWND;
	public static GameObject MOVIEWND;
	public static GameObject DEADWND;
	public static Transform EQDETAILTEXT_LABEL;
	public static UnityEngine.UI.Text DEADWND_SECONDS;
	public static GameObject SHOPWND_TAB1;
	public static GameObject SHOPWND_TAB2;
	public static GameObject PETCONTENT_GL;
	public static GameObject PETITEM_RESOURCE;
	public static GameObject RANKCONTENT_GL;
	public static GameObject RANKITEM_RESOURCE;
	public static AudioSource CanselAudio;
	public static AudioSource SelectAudio;
	public static AudioSource NotAudio;
	public static AudioSource UpAudio;
	public static AudioSource AtkAudio;
	public static AudioSource kirikaeAudio;
	public static AudioSource KeyInAudio;
	public static AudioSource SellAudio;
	public static AudioSource EquipBtnAudio;
	public static AudioSource PopAudio;
	public static AudioSource ItemGetAudio;
	public static AudioSource StrongSuccessAudio;
	public static AudioSource MatGetAudio;
	public static AudioSource renseiaudio;
	public static AudioSource mainaudio;
	public static AudioSource FieldAudio;
	public static AudioSource CAudioSource;
	public static AudioSource WAudioSource;
	public static AudioSource WAudioSource2;
	public static AudioSource WAudioSource3;
	public static AudioSource WAudioSource4;
	public static AudioSource CDXAudioSource;
	public static GameObject LAC_GL;
	public static GameObject SLAC_GL;
	public static GameObject GLAC_GL;
	public static GameObject MLAC_GL;
	public static ClipPlayScript MatClipScript_GL;
	public static ClipPlayScript SlashClipScript_GL;
	public static ClipPlayScript CriticalClip_GL;
	public static ClipPlayScript ITEMUSECLIP_GL;
	public static GameObject LABELWND_GL;
	public static GameObject GATYAWINDOW_GL;
	public static GameObject CHESTWINDOW_GL;
	public static GameObject CHESTWGROUP_GL;
	public static GameObject DROP_W_GL;
	public static GameObject AllSellWindow_GL;
	public static GameObject ETCWINDOW;
	public static GameObject MTWINDOW_GL;
	public static List<GameObject> HOME_LIST;
	public static GameObject FIELDBTN_GL;
	public static GameObject FIELDBTN2F_GL;
	public static GameObject FIELDBTNB1F_GL;
	public static GameObject FIELDOTHERBTN_GL;
	public static GameObject FIELDBASE_GL;
	public static GameObject[] TRADE_TAB_GL;
	public static Transform CITEMBTN_GL;
	public static Transform EQITEMBTN_GL;
	public static Transform OITEMBTN_GL;
	public static Transform RANKUPGROUP;
	public static Transform RENSEIBTNGROUP;
	public static Transform KYOUKASPACE;
	public static Transform RENSEIOP;
	public static Transform RU_RENSEINOBTN;
	public static int BASE_EXP;
	public static int ADD_EXP;
	public static bool WND_FLG;
	public static bool END_FLG;
	public static int K_NEED_MAT_ELEM;
	public static int K_NEED_MAT_COUNT;
	/// <summary>
	/// The K_ values describe the current strengthening attempt. Three of them use ObscuredInt and
	/// ObscuredFloat from the anti-cheat package, which keep the value encoded in memory but read
	/// and write like plain int and float.
	/// </summary>
	public static ObscuredInt K_NEED_GROW_COUNT;
	public static ObscuredFloat K_UP_VALUE;
	public static int K_NOW_PLUS_VALUE;
	public static ObscuredFloat K_END_PERCENT;
	public static bool K_END_OKFLG;
	public static int K_ITEMCLICKNO;
	public static Transform[] REN_TR;
	public static string ITEMN_GL;
	public static int RANKN_GL;
	public static string SETSUMEI_GL;
	public static int NOURYOKU_GL;
	public static UnityEngine.UI.Text ITEMN_TEXT;
	public static UnityEngine.UI.Text RANKN_TEXT;
	public static UnityEngine.UI.Text SETSUMEI_TEXT;
	public static UnityEngine.UI.Text NOURYOKU_TEXT;
	public static UnityEngine.UI.Text URINE;
	public static UnityEngine.UI.Text MAT_URINE;
	public static UnityEngine.UI.Text MAT_URINE2;
	public static UnityEngine.UI.Text SPDV_TEXT;
	public static int CNO_GL;
	public static GameObject SPDOBJ_GL;
	public static UnityEngine.UI.Text OP0_TEXT;
	public static UnityEngine.UI.Text OP1_TEXT;
	public static UnityEngine.UI.Text OP2_TEXT;
	public static UnityEngine.UI.Text OP3_TEXT;
	public static UnityEngine.UI.Text RENSEI_OP0_TEXT;
	public static UnityEngine.UI.Text RENSEI_OP1_TEXT;
	public static UnityEngine.UI.Text RENSEI_OP2_TEXT;
	public static UnityEngine.UI.Text RENSEI_OP3_TEXT;
	public static UnityEngine.UI.Image MAT_IMG;
	public static UnityEngine.UI.Image MAT_IMG2;
	public static Transform LOCK_IMG;
	public static Transform LockTrigger;
	public static UnityEngine.UI.Image MatSellImg;
	public static int MAT_SELLVALUE;
	public static int MAT_SELLVALUE2;
	public static long G_SELLVALUE;
	public static GameObject CANVAS_GL;
	public static GameObject STAGEBTN_GL;
	public static GameObject TOWNBTN_GL;
	public static GameObject CHESTGROUP_GL;
	public static UnityEngine.UI.Image K_MAT_IMG;
	public static UnityEngine.UI.Text K_MAT_NEED_V1;
	public static UnityEngine.UI.Text K_MAT_NEED_V2;
	public static UnityEngine.UI.Text SUC_P_VALUE;
	public static UnityEngine.UI.Text SUC_A_VALUE;
	public static UnityEngine.UI.Text GROWSTONE_VALUE;
	public static UnityEngine.UI.Text FABSTONE_VALUE;
	/// <summary>
	/// ITEM_DELETE writes the remaining count of the item it reduced in the other-items list into
	/// this text.
	/// </summary>
	public static UnityEngine.UI.Text MATSTONE_VALUE;
	public static UnityEngine.UI.Text MIRSTONE_VALUE;
	public static UnityEngine.UI.Text REBSTONE_VALUE;
	public static Transform RENSEI_OP_LABELOBJ;
	public static Transform RENSEI_K_OBJ;
	public static Transform RENSEI_OP_BTNOBJ;
	public static Transform RENSEISPACEOBJ;
	public static Transform[] RenseiTextArray;
	public static List<Transform> TipsTextList;
	public static Transform[] RENSEI_SELECT_BTMIMG_ARRAY;
	public static int RENSEI_SELECT_OPNO;
	public static UnityEngine.UI.Image RENSEI_M_IMG;
	public static UnityEngine.UI.Text RSUC_P_VALUE;
	public static Transform RDetailOpenBTNTransform;
	public static string OPTION_NAME_BUFF;
	public static GameObject R_WND_GL;
	public static Transform USEBTN_TR;
	public static Transform EQBTN_TR;
	public static Transform SELLBTN_TR;
	public static Transform ALLEQBTN_TR;
	public static Transform SCBTN;
	public static Transform OP0_TR;
	public static Transform OP1_TR;
	public static Transform OP2_TR;
	public static Transform OP3_TR;
	public static Transform RENSEI_OP1_TR;
	public static Transform RENSEI_OP2_TR;
	public static Transform RENSEI_OP3_TR;
	public static Transform KYOUKABTN_TR;
	public static Transform KYOUKANOBTN_TR;
	public static Transform RU_RENSEIBTN;
	public static Transform RENSEIBTN_TR;
	public static Transform RENSEINOBTN_TR;
	public static GameObject BigWND_GL;
	public static UnityEngine.UI.Text REMAIN_PERCENT;
	public static GameObject MatClip;
	public static GameObject KnockClip;
	public static GameObject Knock2Clip;
	public static GameObject Knock3Clip;
	public static GameObject EqetClip;
	public static GameObject ChestOClip;
	public static GameObject HealAudio;
	public static GameObject hozyoAudio;
	public static GameObject MissAudio;
	public static GameObject PassyAudio;
	public static GameObject DagekiAudio;
	public static GameObject TenseiAudio;
	public static GameObject ReturnAudio;
	public static GameObject KeysAudio;
	public static GameObject garasuAudio;
	public static GameObject DcountAudio;
	public static UnityEngine.UI.Text REMAIN_VALUE;
	public static GameObject EXPANIM;
	public static GameObject GOLDANIMS;
	public static GameObject TIPSOBJECT;
	public static GameObject HEAL_SHOW;
	public static UnityEngine.UI.Text HP_VALUE;
	public static UnityEngine.UI.Text TP_VALUE;
	public static Transform HP_TR;
	public static Transform TP_TR;
	public static Transform EXP_TR;
	public static UnityEngine.UI.Image[] MAT_IMGLIST;
	public static UnityEngine.UI.Image[] EQALL_RL_IMGLIST;
	public static Transform OBIKITEN;
	public static int INVELEMENT_GL;
	public static int INVNO_GL;
	public static int INVCOUNT_GL;
	public static int EQ_ELEM_GL;
	public static long ITEM_SELL_GL;
	public static string INV_NAME_GL;
	public static string EQ_ELEM_STRING_GL;
	public static int[] SHOP_KOUKANTABLE_GL;
	public static int[] SHOP_KYOUKATABLE_GL;
	public static int[] SHOP_RENSEITABLE_GL;
	public static int[] L_YOBI_TABLE;
	public static int[] L_KABAN_TABLE;
	public static List<int> GOLD_BADGE_TABLE;
	public static List<int> EXP_BADGE_TABLE;
	public static GameObject COGL;
	public static ContinueObject COGL_SCRIPT;
	public static GameObject TextRes_GL;
	public static GameObject LvUpTextAnimOBJ_GL;
	public static GameObject GoldAnim;
	public static GameObject DamageTAnim;
	public static GameObject ReturnText;
	public static GameObject PUpTextAnimOBJ_GL;
	public static GameObject RUpTextAnimOBJ_GL;
	public static GameObject EQ_UPTextAnimOBJ;
	public static GameObject EQ_FailTextAnimOBJ;
	public static GameObject kEFFECTAnimOBJ;
	public static GameObject rEFFECTAnimOBJ;
	public static GameObject POPEFFECT;
	public static GameObject NATKEFFECT;
	public static GameObject OBIOBJ;
	public static GameObject DGroupGL;
	public static GameObject EGroupGL;
	public static GameObject MATOBJ;
	public static GameObject HaneEffectAnim;
	public static GameObject ART_GETWND;
	public static GameObject[] AEF_GL;
	public static GameObject KDANIM;
	public static GameObject CAM_GL;
	public static Transform[] STAGE_HUTA_OBJ;
	public static Transform[] STAGE_SP_HUTA_OBJ;
	public static Transform[] STAGE_SPRITE_OBJ;
	public static Transform[] STAGE_SP_SPRITE_OBJ;
	public static UnityEngine.UI.Text STAGENAME_TEXT;
	public static UnityEngine.UI.Text STAGELV_VALUE_TEXT;
	public static UnityEngine.UI.Text STAGE_F_VALUE_TEXT;
	public static GameObject STAGEGO_BTN;
	public static ObscuredInt S_SELECT_NO_GL;
	public static List<STAGE_C> STAGE_LIST_GL;
	public static List<STAGE_C> STAGE_SP_LIST_GL;
	public static GameObject ILAND_OBJ;
	public static GameObject STAGE_OBJECTS;
	public static Transform PP_ENEMY;
	public static Transform PP_PLAYER;
	public static GameObject FIELD_GUI;
	public static GameObject MOB_GROUP;
	public static GameObject MOBHP_VAR_GROUP;
	public static Transform MOBHP_VAR_GROUP_TR;
	public static UnityEngine.UI.Text MOBNAME;
	public static Transform MOBHP_VAR_TR;
	public static UnityEngine.UI.Text MOBHPVAR_VALUE_TEXT;
	public static UnityEngine.UI.Text NOWFIELD_NAME_TEXT;
	/// <summary>
	/// Normal stage number, where 99 means a special stage is active and STAGE_SP_NO_GL picks which
	/// one. STAGE_OFF resets both to 0.
	/// </summary>
	public static ObscuredInt STAGE_NO_GL;
	public static ObscuredInt STAGE_SP_NO_GL;
	public static GameObject A_ATKCOL;
	public static GameObject PLAYER_OBJ;
	/// <summary>
	/// All mob definitions; MOBLIST_SET copies the ones for the current stage into MOBC_LIST_GL.
	/// </summary>
	public static List<MOB_C> MOBDIC;
	public static MOB_C MOBC_GL;
	public static List<MOB_C> MOBC_LIST_GL;
	public static List<UnityEngine.UI.Image> MOBC_IMG_LIST_GL;
	public static Dictionary<string, GameObject> MOBRES_LIST_GL;
	public static List<string> R1_G1;
	public static List<string> R1_G2;
	public static List<string> R1_G3;
	public static List<string> R1_G4;
	public static List<string> R2_G1;
	public static List<string> R2_G2;
	public static List<string> R2_G3;
	public static List<string> R3_G1;
	public static List<string> R3_G2;
	public static List<string> R3_G3;
	public static bool DEBUGFLG = false;
	public static bool DEBUGFLG2 = false;
	public static bool EDITORFLG = false;
	public static bool RANKDEBUG = false;
	public static bool LoadingFlg = false;
	public static bool VERCHECKOKFLG = false;
	public static bool STAGE_C_LOADINGFLG_GL = false;
	public static bool ENDFLG = false;
	/// <summary>
	/// DEAD_FLG and the timer values track the death countdown; DEAD_TIME_MAX of 31 is its upper
	/// bound.
	/// </summary>
	public static bool DEAD_FLG = false;
	public static int DEAD_TIME = 0;
	public static int DEAD_TIME_MAX = 31;
	public static int CodeElem = 0;
	public static string TCODE = "YOUR_TCODE";
	public static string GID = "LC_GR";
	public static string GID2 = "LC_GR2";
	//初期化FLG
	public static bool AppCInit = false;
	/// <summary>
	/// STAGE_HUTA_SETF keeps every normal stage cover at index 21 and above shown, because its last
	/// loop re-covers slot i+1 for each i of 20 or more.
	/// </summary>
	public static int LIMIT_STAGE = 20;
	public static int LIMIT_LV = 500;
	public static int LEGACY_DROP = 80;
	public static float EXPCUTH = 0.7f;
	public static int SELL_ELEM = 0;
	public static int ACT_FLG = 0;
	public static string NOW_VER = "1.3.1";
	public static string VGURL = "http://game-server.example/Legacy/VGet.php";
	public static string RANKGETURL = "http://game-server.example/Legacy/Rankget.php?elem=";
	public static string RANKINSUPURL = "http://game-server.example/Legacy/RankInsupGet.php";
	public static string PRANKURL = "http://game-server.example/Legacy/PRankGet.php?pno=";
	public static string CLEARURL = "http://game-server.example/Legacy/CodeCheck.php?code=";
	public static string APPURL = "https://store.example/app";
	public static string MailAddress = "support@game-server.example";
	public static int MAP_ELEM = 1;
	/// <summary>
	/// Chest-related multiplier and star cap, kept here as shared tuning numbers.
	/// </summary>
	public static int CHEST_MAG = 10;
	public static int STAR_MAX = 10;
	public static string DropName = string.Empty;
	public static float RMovieTime = 330;
	public static float RMovieTime_ORB = 360;
	public static bool ORBFLG = false;

	public static ObscuredInt MOVIE_MATGET = 20;
	public static ObscuredInt MOVIE_LSGET = 0;
	public static ObscuredInt MOVIE_ORBGET = 0;
	public static int DOUGA_FLG = 0;
	//各難易度への道
	public static ObscuredInt SEDAILV = 65;
	/// <summary>
	/// Player level that uncovers special stage slot 2 in STAGE_HUTA_SETF; SEDAILV, 65, does the
	/// same for slot 1.
	/// </summary>
	public static ObscuredInt SP1LV = 100;
	public static ObscuredInt SEDAIMAT = 100;
	//ドロップ関係
	//スコア倍率1
	public static int DR_OP1 = 70;
	//スコア倍率2
	public static int DR_OP2 = 20;
	//スコア倍率3
	public static int DR_OP3 = 5;
	//RLP
	public static int DR_R = 4;
	/// <summary>
	/// DR_L joins DR_R as shared drop tuning numbers. DR_RLP_ADD is a separate calculation that
	/// caps a normal stage bonus at 12 and gives special stages 15 or 20.
	/// </summary>
	public static int DR_L = 9;
	//RLPプラスMAX
	public static int DR_PLUS_MAX = 15;
	//伝説の宝箱倍率（10=1倍）
	public static int ART_MAG = 1050;
	//毒状態時間
	public static int PoisonTime = 0;
	public static int StanTime = 0;
	//毒にかかっているかどうか
	public static bool POISON_FLG = false;
	public static bool STAN_FLG = false;
	//敵に状態異常にかかっているかどうかのフラグ
	public static bool MOB_STAN_FLG = false;
	public static int MobStanTime = 0;
	public static int INFOTYABAN = 0;
	public static int RANKBTN_ELEM = 0;
	public static int EQALL_FLG = 0;
	//パッシブスキルの自動ハンドリングフラグ
	public static ObscuredBool PS_FLG = false;
	//パッシブスキルの消費増加数
	public static int PAS_SYOUHI = 30;
	public static int PAS_SONOTA = 50;
	public static int PAS_SOUBI = 999;
	//反撃率マックス
	public static int PAS_COUNTER = 3;
	//パッシブスキル枠
	public static float PASSY_X = 6f;
	/// <summary>
	/// Layout numbers for passive skill entries: a starting X and Y and the spacing added per
	/// entry.
	/// </summary>
	public static float PASSY_Y = 647f;
	public static float PASSY_ADD_POS = 153f;
	public static long TLBUFF = 0;
	public static long TBUFF = 0;
	public static long TLBUFF_CALC = 0;
	public static int NOW_TIME = 0;
	public static int EQ_STMAG = 1;
	public static int GenBaseLegacy = 65;
	public static int GenLvLegacy = 3;
	public static int LegacyBuff_GL = 0;
	public static bool SRCA_FLG = false;
	//素材価値
	public static int SOZAI_W = 2000;
	public static int SOZAI_W2 = 13;
	//必要素材SP
	public static int NEED_MAT_W = 3;
	/// <summary>
	/// Weights for material and grow stone needs in strengthening, shared by scripts that compute
	/// costs.
	/// </summary>
	public static float NEED_GROW_W = 30;
	//最大ポップ数
	public static float POP_LIMIT = 0.9f;
	public static int g_mag = 3;
	public static int g_mag2 = 6;
	//自然回復間隔の下限
	public static float AUTOLIMIT = 0.5f;
	/// <summary>
	/// The current special page number, starting at 1.
	/// </summary>
	public static int SPAGE_NO_GL = 1;
	public static int BASE_ADD_POTION = 0;
	public static int LIMITSTRONG = 100;
	public static int SKILL_ALL_COUNT = 20;
	public static int ENDATK = 0;
	/// <summary>
	/// Pet limits: how many pets can be set at once and a counter cap, with the pending delete
	/// index between them.
	/// </summary>
	public static int PET_CAGE_MAX = 4;
	public static int PET_DELETE_NO = 0;
	public static int PET_COUNTER_MAX = 8;
	/// <summary>
	/// ASPD_GET sets EF_FLG_GL back to true whenever the computed interval stays above its 0.07
	/// floor.
	/// </summary>
	public static bool EF_FLG_GL = true;
	public static bool K_ACT_FLG_GL = false;
	public static bool WAIT_FLG_GL = false;
	/// <summary>
	/// Rank multipliers returned by MAG_RETURN: rank 1 uses RARE_MAG and rank 2 LEGE_MAG, so a base
	/// value of 100 becomes 130 or 150 before flooring.
	/// </summary>
	public static float RARE_MAG = 1.3f;
	public static float LEGE_MAG = 1.5f;
	public static bool EXPUP_FLG = false;
	public static bool AUTOHEAL_FLG = false;
	public static int EQUIP_CGL = 6;
	public static bool ITEM_BUYFLG_GL = false;
	public static bool STOREFLG = true;
	/// <summary>
	/// Format string whose {0} takes the attack interval in seconds.
	/// </summary>
	public static string ASPD_D_LABEL = "{0}秒に1回、自動で\n　　　　前後のダメージ";
	public static bool OOR_FLG = false;
	public static bool RENSEI_FIRST_FLG = true;
	//ガード用スクロール
	public static ObscuredInt UpScroll = 0;
	public static ObscuredInt GuardScroll = 0;
	//錬成基礎確率
	public static ObscuredFloat EQP_BASE = 30;
	//GL用ITEMID
	public static string ITEMID_GL = string.Empty;
	//ガードシステム
	public static int STAGE_FLG_GL = 0;
	public static int LvMax = 30;

	//ステータス識別文字列
	public static string HP = "HP";
	/// <summary>
	/// These keys are passed by NOW_STATUS_GET into RETURN_STATUS, so each value must match a case
	/// label there. ADDDMG, DMGCUT and ADDATKCOUNT map to DAMAGE, DAMAGECUT and DAMAGECOUNT, which
	/// RETURN_STATUS answers with 0.
	/// </summary>
	public static string TP = "TP";
	public static string ATK = "ATK";
	public static string DEF = "DEF";
	public static string HIT = "HIT";
	public static string AVOID = "AVOID";
	public static string CRITICAL = "CRITICAL";
	public static string STAN = "STAN";
	public static string ADDDMG = "DAMAGE";
	public static string DMGCUT = "DAMAGECUT";
	public static string ADDATKCOUNT = "DAMAGECOUNT";

	/// <summary>
	/// STAGE_SPRITE_SET visits indexes 1 through STAGE_COUNTER and 1 through STAGE_SP_COUNTER, so
	/// the sprite arrays need lengths of at least 31 and 5; index 0 is never touched.
	/// </summary>
	public static int STAGE_COUNTER = 30;
	public static int STAGE_SP_COUNTER = 4;
	public static ObscuredInt FIELD_COUNTER_GL = 0;
	/// <summary>
	/// Spawn multiplier returned unchanged by POPS_GET.
	/// </summary>
	public static ObscuredFloat MOBPOPUP = 1.4f;
	/// <summary>
	/// Spawn flag cleared by both STAGE_ON and STAGE_OFF, so each stage entry or exit starts with
	/// it off.
	/// </summary>
	public static bool M_POPFLG = false;
	//初期化フラグ
	public static bool SETUP_FLG = false;
	
	//ステージ関係
	/// <summary>
	/// ステージ開始時の処理
	/// </summary>
	public static void STAGE_ON() {
		// Hides every town field element and shows the stage objects. The button swap is done by
		// scale rather than SetActive: the stage button shrinks to 0 while the town-return button
		// grows to 1.
		FIELDBASE_GL.SetActive(false);
		FIELDBTN_GL.SetActive(false);
		FIELDBTN2F_GL.SetActive(false);
		FIELDBTNB1F_GL.SetActive(false);
		FIELDOTHERBTN_GL.SetActive(false);
		STAGE_OBJECTS.SetActive(true);
		STAGEBTN_GL.transform.localScale = new Vector2(0f, 0f);
		TOWNBTN_GL.transform.localScale = new Vector2(1f, 1f);
		// Town music stops before field music starts. FieldAudio is checked for null first, so a
		// scene without field music still enters the stage.
		mainaudio.Stop();
		if(FieldAudio != null) {
			FieldAudio.Play();
		}
		PLAYER_OBJ.SetActive(true);
		M_POPFLG = false;
		// Clearing the wait flag lets stage actions proceed immediately after entry.
		GSD.WAIT_FLG_GL = false;
	}
	//戻るボタンを押して街に移動
	public static void STAGE_OFF() {
		// Reverses STAGE_ON for the return to town and also hides the field GUI.
		FIELDBASE_GL.SetActive(true);
		FIELDBTN_GL.SetActive(true);
		PLAYER_OBJ.SetActive(true);
		STAGE_OBJECTS.SetActive(false);
		STAGEBTN_GL.transform.localScale = new Vector2(1f, 1f);
		TOWNBTN_GL.transform.localScale = new Vector2(0f, 0f);
		FIELD_GUI.SetActive(false);
		if(mainaudio != null) {
			mainaudio.Play();
		}
		if(FieldAudio != null) {
			FieldAudio.Stop();
		}
		// Zeroing both stage numbers marks that no stage is active; DROPLIST_SET would then take
		// its special-stage branch and match no case, leaving an empty drop list.
		STAGE_NO_GL = 0;
		STAGE_SP_NO_GL = 0;
		STAGE_FLG_GL = 0;
		M_POPFLG = false;
	}
	/// <summary>
	/// Chooses which mob field to match: STAGE_NO_GL of 99 selects special-stage matching on
	/// MOB_AREA_SP, and anything else matches MOB_AREA against the normal stage number.
	/// </summary>
	public static void MOBLIST_SET() {
		int type = 0;
		if (STAGE_NO_GL != 99) {
			type = 0;
		}
		else 
		{
			type = 1;
		}
		// A fresh list on each call means mobs from the previous stage never carry over.
		MOBC_LIST_GL = new List<MOB_C>();
		for (int i = 0; i < GSD.MOBDIC.Count; i++) {
			if (type == 0) {
				if (MOBDIC[i].MOB_AREA == STAGE_NO_GL) {
					MOBC_LIST_GL.Add(MOBDIC[i]);
				}
			}
			else 
			{
				if (MOBDIC[i].MOB_AREA_SP == STAGE_SP_NO_GL) {
					MOBC_LIST_GL.Add(MOBDIC[i]);
				}
			}
		}
	}
	/// <summary>
	/// Builds the drop pool. A normal stage includes every ITEM_ELEM 1 entry whose ITEM_DR_AREA is
	/// at or below the stage number, so stage 5 takes areas 1 through 5.
	/// </summary>
	public static void DROPLIST_SET() {
		DITEM_LIST_GL = new List<ITEM_C>();
		if(STAGE_NO_GL != 99 && STAGE_NO_GL != 0) {
			foreach(ITEM_C c in ITEMDIC.Values) {
				if(c.ITEM_DR_AREA <= STAGE_NO_GL && c.ITEM_ELEM == 1) {
					DITEM_LIST_GL.Add(c);
				}
			}
		} else {
			// Special stages use fixed rules: 1 drops only item "0050", 2 caps the area at 10, and
			// 3 and 4 both cap it at 20. Any other value adds nothing.
			switch((int)STAGE_SP_NO_GL) {
			case 1:
				DITEM_LIST_GL.Add(ITEMDIC["0050"]);
				break;
			case 2:
				foreach(ITEM_C c in ITEMDIC.Values) {
					if(c.ITEM_DR_AREA <= 10 && c.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add(c);
					}
				}
				break;
			case 3:
				foreach(ITEM_C c in ITEMDIC.Values) {
					if(c.ITEM_DR_AREA <= 20 && c.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add(c);
					}
				}
				break;
			case 4:
				foreach(ITEM_C c in ITEMDIC.Values) {
					if(c.ITEM_DR_AREA <= 20 && c.ITEM_ELEM == 1) {
						DITEM_LIST_GL.Add(c);
					}
				}
				break;
			}
		}
	}
	/// <summary>
	/// Hides all sprites of both kinds first, then shows only the one for the active stage, special
	/// or normal, so a leftover sprite from the last stage never stays visible.
	/// </summary>
	public static void STAGE_SPRITE_SET() {
		for(int i = 1; i < STAGE_SP_COUNTER + 1; i++) {
			STAGE_SP_SPRITE_OBJ[i].gameObject.SetActive(false);
		}
		for(int i = 1; i < STAGE_COUNTER + 1; i++) {
			STAGE_SPRITE_OBJ[i].gameObject.SetActive(false);
		}
		if(STAGE_NO_GL == 99) {
			for(int i = 1; i < STAGE_SP_COUNTER + 1; i++) {
				if(i == STAGE_SP_NO_GL) {
					STAGE_SP_SPRITE_OBJ[i].gameObject.SetActive(true);
				} else {
					STAGE_SP_SPRITE_OBJ[i].gameObject.SetActive(false);
				}
			}
		} else {
			for(int i = 1; i < STAGE_COUNTER + 1; i++) {
				if(i == STAGE_NO_GL) {
					STAGE_SPRITE_OBJ[i].gameObject.SetActive(true);
				} else {
					STAGE_SPRITE_OBJ[i].gameObject.SetActive(false);
				}
			}
		}
		// Clears the loading flag once the sprites are in place, which signals that the stage
		// background is ready.
		GSD.STAGE_C_LOADINGFLG_GL = false;
	}
	//ステージの通行禁止表示を設定する
	public static void STAGE_HUTA_SETF() {
		// Starts by covering every normal stage slot from 2 to Count and every special slot from 1
		// to Count-1. Cover slots are 1-based, so STAGE_HUTA_OBJ needs at least Count+1 entries.
		for(int i = 1; i < STAGE_LIST_GL.Count; i++) {
			STAGE_HUTA_OBJ[i + 1].localScale = new Vector2(1f, 1f);
		}
		for(int i = 0; i < STAGE_SP_LIST_GL.Count - 1; i++) {
			STAGE_SP_HUTA_OBJ[i + 1].localScale = new Vector2(1f, 1f);
		}
		// A cleared stage i uncovers slots i+1 and i+2, its own and the next one. With stages 0
		// and 1 cleared, slots 1, 2 and 3 open; the loop stops before the last stage, so index
		// Count+1 is never touched.
		for(int i = 0; i < GSD.STAGE_LIST_GL.Count - 1; i++) {
			if(GSD.STAGE_LIST_GL[i].S_CLEAR_FLG == 1) {
				GSD.STAGE_HUTA_OBJ[i + 1].localScale = new Vector2(0f, 0f);
				GSD.STAGE_HUTA_OBJ[i + 2].localScale = new Vector2(0f, 0f);
			}
		}
		// The first stage is always open whatever the clear flags say.
		GSD.STAGE_HUTA_OBJ[1].localScale = new Vector2(0f, 0f);
		// Runs after the clear-based uncovering so that LIMIT_STAGE wins: a cleared stage 19 would
		// open slot 21, but this loop covers it again.
		for(int i = 1; i < GSD.STAGE_LIST_GL.Count; i++) {
			if(i >= GSD.LIMIT_STAGE) {
				GSD.STAGE_HUTA_OBJ[i + 1].localScale = new Vector2(1f, 1f);
			}
		}
		// Special stages open by player level rather than clears: level 65 for slot 1 and level
		// 100 for slot 2.
		if(PLAYER_C.PL_LV >= SEDAILV) {
			GSD.STAGE_SP_HUTA_OBJ[1].localScale = new Vector2(0f, 0f);
		}
		if(PLAYER_C.PL_LV >= SP1LV) {
			GSD.STAGE_SP_HUTA_OBJ[2].localScale = new Vector2(0f, 0f);
		}
	}
	//ガード
	public static void GuardON() {
		// Finds the guard window by name on each call and shows or hides it by scale, so the
		// object must keep that exact name and stay active for GameObject.Find to reach it.
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(1f, 1f);
	}
	public static void GuardOFF() {
		GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0f, 0f);
	}
	public static float POPS_GET() {
		return MOBPOPUP;
	}
	/// <summary>
	/// The mob HP bar is shown only when STAGE_FLG_GL is 1 and the caller passes 1; any other
	/// combination hides it.
	/// </summary>
	public static void GAGE_SHOW(int o) {
		if(GSD.STAGE_FLG_GL == 1 && o == 1) {
			GSD.MOBHP_VAR_GROUP_TR.localScale = new Vector2(1f, 1f);
		} else {
			GSD.MOBHP_VAR_GROUP_TR.localScale = new Vector2(0f, 0f);
		}
	}
	//@装備の類を全部閉じる
	public static void ALLWNDCLOSE() {
		// Closes the four equipment-related windows through SetActive, unlike the scale-based
		// hiding used elsewhere.
		GSD.STRONGWND1.SetActive(false);
		GSD.TRADEWND1.SetActive(false);
		GSD.TRADEWND2.SetActive(false);
		GSD.SYNWND.SetActive(false);
	}
	//@アサルトを何回するか
	public static int AssalutCount(int lv) {
		// Integer division steps the count up every 8 levels: level 7 gives 2, level 20 gives 4,
		// level 64 gives 10.
		return (lv / 8) + 2;
	}
	public static void LvLabelSet() {
		// The name label reads PL_NAME followed by the level in angle brackets; gold uses the "N0"
		// format with group separators and no decimals.
		GameObject.Find("PlayerName").GetComponent<UnityEngine.UI.Text>().text = PLAYER_C.PL_NAME + "　 < Lv." + PLAYER_C.PL_LV.ToString() + " >";
		GameObject.Find("GoldValue").GetComponent<UnityEngine.UI.Text>().text = PLAYER_C.PL_GOLD.ToString("N0");
		// The green color is applied only when gold is positive, and nothing resets the color when
		// gold is zero.
		if((long)PLAYER_C.PL_GOLD > 0) {
			GameObject.Find("GoldValue").GetComponent<UnityEngine.UI.Text>().color = ColorGet("#006722FF");
		}
	}
	public static void BASE_STATUS_SET() {
		// Base stats come from PL_RC capped at 500. For a value of 100: HP 800, TP 420, ATK, DEF,
		// HIT and AVOID 110, CRITICAL and STAN 60, ADD_DMG and ADD_DEF 33, CRITICALDMG and POTION
		// 100.
		int lv = PLAYER_C.PL_RC;
		if(lv >= 500) {
			lv = 500;
		}
		//基礎ステータスを設定
		BASE_HP = 400 + (4 * lv);
		BASE_TP = 20 + (4 * lv);
		BASE_ATK = 10 + (1 * lv);
		BASE_DEF = 10 + (1 * lv);
		BASE_HIT = 10 + (1 * lv);
		BASE_AVOID = 10 + (1 * lv);
		BASE_CRITICAL = 10 + (1 * (lv / 2));
		BASE_STAN = 10 + (1 * (lv / 2));
		BASE_ADD_DMG = 0 + (1 * (lv / 3));
		BASE_ADD_DEF = 0 + (1 * (lv / 3));
		BASE_ADD_ATKCOUNT = 0;
		BASE_ADD_CRITICALDMG = 0 + (1 * lv);
		BASE_ADD_POTION = 0 + (1 * lv);
		// The EXP bonus is a third of the value, capped at 100, so BASE_EXP runs from 100 up to
		// 200, which is first reached at 300.
		int expv = (lv / 3);
		if(expv >= 100) {
			expv = 100;
		}
		BASE_EXP = 100 + (1 * expv);
	}
	public static void EQIconOFF() {
		// Both empty and null are skipped, because GameObject.Find would otherwise look for an
		// object named just "IC". The lock image is hidden in every case.
		if(ITEMID_GL != string.Empty && ITEMID_GL != null) {
			GameObject.Find("IC" + ITEMID_GL).transform.localScale = new Vector2(0f, 0f);
		}
		GSD.LOCK_IMG.localScale = new Vector2(0f, 0f);
	}
	public static void STONE_SHOW_OFF() {
		// Hides all five stone displays at once. STONE_SHOW_SCALE then reveals one of them, so a
		// caller usually runs this first.
		float scalev = 0f;
		GameObject.Find("GUROSUTO").transform.localScale = new Vector2(scalev, scalev);
		GameObject.Find("FABSTO").transform.localScale = new Vector2(scalev, scalev);
		GameObject.Find("REBSTO").transform.localScale = new Vector2(scalev, scalev);
		GameObject.Find("MATSTO").transform.localScale = new Vector2(scalev, scalev);
		GameObject.Find("MIRSTO").transform.localScale = new Vector2(scalev, scalev);
	}
	public static void STONE_SHOW_SCALE(int no) {
		float scalev = 1f;
		// Stone index mapping: 0 GUROSUTO, 1 FABSTO, 2 REBSTO, 3 MATSTO, 4 MIRSTO. Any other
		// number shows nothing.
		switch(no) {
		case 0:
			GameObject.Find("GUROSUTO").transform.localScale = new Vector2(scalev, scalev);
			break;
		case 1:
			GameObject.Find("FABSTO").transform.localScale = new Vector2(scalev, scalev);
			break;
		case 2:
			GameObject.Find("REBSTO").transform.localScale = new Vector2(scalev, scalev);
			break;
		case 3:
			GameObject.Find("MATSTO").transform.localScale = new Vector2(scalev, scalev);
			break;
		case 4:
			GameObject.Find("MIRSTO").transform.localScale = new Vector2(scalev, scalev);
			break;
		}
	}
	/// <summary>
	/// Converts stat points into derived stat contributions. Each total adds the BSLIST_GL entry,
	/// its extra value, equipment and temporary bonuses, and a level term of (level/5) times the
	/// option ratio.
	/// </summary>
	public static int RETURN_STATUS(string sName) {
		int retint = 0;
		int playlv = (int)PLAYER_C.PL_LV;
		int alv = 0;
		switch(sName) {
		// HP multiplies the VIT total by 8 and DEF by 2. With VIT points 6, equipment VIT 2, level
		// 23 and VIT ratio 1, alv is 4 and the sum is 12, giving 96 HP and 24 DEF.
		case "HP":
			alv = (playlv / 5) * ADD_EQ_C.ADD_VIT_RATIO;
			retint = ((BSLIST_GL[2].VALUE + BSLIST_GL[2].ADDETCVALUE + ADD_EQ_C.ADD_VIT + TEMP_ADD_S_C.ADD_VIT + alv) * 8);
			break;
		case "TP":
			alv = (playlv / 5) * ADD_EQ_C.ADD_INT_RATIO;
			retint = ((BSLIST_GL[1].VALUE + BSLIST_GL[1].ADDETCVALUE + ADD_EQ_C.ADD_INT + TEMP_ADD_S_C.ADD_INT + alv) * 5);
			break;
		case "ATK":
			alv = (playlv / 5) * ADD_EQ_C.ADD_STR_RATIO;
			retint = ((BSLIST_GL[0].VALUE + BSLIST_GL[0].ADDETCVALUE + ADD_EQ_C.ADD_STR + TEMP_ADD_S_C.ADD_STR + alv) * 3);
			break;
		case "DEF":
			alv = (playlv / 5) * ADD_EQ_C.ADD_VIT_RATIO;
			retint = ((BSLIST_GL[2].VALUE + BSLIST_GL[2].ADDETCVALUE + ADD_EQ_C.ADD_VIT + TEMP_ADD_S_C.ADD_VIT + alv) * 2);
			break;
		case "HIT":
			alv = (playlv / 5) * ADD_EQ_C.ADD_DEX_RATIO;
			retint = ((BSLIST_GL[3].VALUE + BSLIST_GL[3].ADDETCVALUE + ADD_EQ_C.ADD_DEX + TEMP_ADD_S_C.ADD_DEX + alv) * 2);
			break;
		case "AVOID":
			alv = (playlv / 5) * ADD_EQ_C.ADD_LUK_RATIO;
			retint = ((BSLIST_GL[4].VALUE + BSLIST_GL[4].ADDETCVALUE + ADD_EQ_C.ADD_LUK + TEMP_ADD_S_C.ADD_LUK + alv) * 2);
			break;
		case "CRITICAL":
			alv = (playlv / 5) * ADD_EQ_C.ADD_DEX_RATIO;
			retint = ((BSLIST_GL[3].VALUE + BSLIST_GL[3].ADDETCVALUE + ADD_EQ_C.ADD_DEX + TEMP_ADD_S_C.ADD_DEX + alv) * 1);
			break;
		// These keys, and STAN, CRDMG and POTION below, contribute nothing from stat points.
		// Unknown names also fall to the default and return 0.
		case "DAMAGE":
			retint = 0;
			break;
		case "DAMAGECUT":
			retint = 0;
			break;
		case "DAMAGECOUNT":
			retint = 0;
			break;
		case "STAN":
			retint = 0;
			break;
		// The raw attribute keys return the unmultiplied sum, including the level ratio term.
		case "STR":
			alv = (playlv / 5) * ADD_EQ_C.ADD_STR_RATIO;
			retint = (BSLIST_GL[0].VALUE + BSLIST_GL[0].ADDETCVALUE + ADD_EQ_C.ADD_STR + TEMP_ADD_S_C.ADD_STR + alv);
			break;
		case "INT":
			alv = (playlv / 5) * ADD_EQ_C.ADD_INT_RATIO;
			retint = (BSLIST_GL[1].VALUE + BSLIST_GL[1].ADDETCVALUE + ADD_EQ_C.ADD_INT + TEMP_ADD_S_C.ADD_INT + alv);
			break;
		case "VIT":
			alv = (playlv / 5) * ADD_EQ_C.ADD_VIT_RATIO;
			retint = (BSLIST_GL[2].VALUE + BSLIST_GL[2].ADDETCVALUE + ADD_EQ_C.ADD_VIT + TEMP_ADD_S_C.ADD_VIT + alv);
			break;
		case "DEX":
			alv = (playlv / 5) * ADD_EQ_C.ADD_DEX_RATIO;
			retint = (BSLIST_GL[3].VALUE + BSLIST_GL[3].ADDETCVALUE + ADD_EQ_C.ADD_DEX + TEMP_ADD_S_C.ADD_DEX + alv);
			break;
		case "LUK":
			alv = (playlv / 5) * ADD_EQ_C.ADD_LUK_RATIO;
			retint = (BSLIST_GL[4].VALUE + BSLIST_GL[4].ADDETCVALUE + ADD_EQ_C.ADD_LUK + TEMP_ADD_S_C.ADD_LUK + alv);
			break;
		case "CRDMG":
			retint = 0;
			break;
		case "POTION":
			retint = 0;
			break;
		default:
			break;
		}
		return retint;
	}
	/// <summary>
	/// ステータスを返す
	/// </summary>
	public static int NOW_STATUS_GET(string sName) {
		// Returns the final value of a stat by name. It relies on BASE_STATUS_SET and
		// GET_EQOP_STATUS having run first, because it only reads the values they store.
		int retint = 0;
		float retf = 0;
		float retf2 = 0;
		int mproo = 0;
		switch(sName) {
		case "HP":
			// HP scales the base, point and skill parts by the HP percent bonus, then adds the
			// flat equipment HP scaled by that same percent. Base 800, points 96 and skill level 2
			// (100) make 996; at 10% that floors to 1095, and a flat 200 adds 220 for 1315.
			mproo = Mathf.FloorToInt(ADD_EQ_C.ADD_HP * (1f + (ADD_EQ_C.ADD_HP_P / 100f)));
			retint = Mathf.FloorToInt((BASE_HP + RETURN_STATUS(HP) + (PLAYER_SLV_C.S_PS_ARRAY[0] * 50)) * (1f + (ADD_EQ_C.ADD_HP_P / 100f))) + mproo;
			break;
		case "TP":
			mproo = Mathf.FloorToInt(ADD_EQ_C.ADD_TP * (1f + (ADD_EQ_C.ADD_TP_P / 100f)));
			retint = Mathf.FloorToInt((BASE_TP + RETURN_STATUS(TP) + (PLAYER_SLV_C.S_PS_ARRAY[1] * 20)) * (1f + (ADD_EQ_C.ADD_TP_P / 100f))) + mproo;
			break;
		case "ATK":
			retint = BASE_ATK + RETURN_STATUS(ATK) + ADD_EQ_C.ADD_EQBASE_ATK + ADD_EQ_C.ADD_ATK;
			break;
		case "DEF":
			// The DEF percent goes through a two-decimal string and back before it becomes a
			// multiplier. A DEF sum of 200 with 15% floors to 230.
			retf = 1 + (float.Parse(ADD_EQ_C.ADD_DEF_P.ToString("F")) / 100f);
			retint = Mathf.FloorToInt((BASE_DEF + RETURN_STATUS(DEF) + ADD_EQ_C.ADD_EQBASE_DEF + ADD_EQ_C.ADD_DEF) * retf);
			break;
		case "HIT":
			retint = BASE_HIT + RETURN_STATUS(HIT) + ADD_EQ_C.ADD_EQBASE_HIT + ADD_EQ_C.ADD_HIT;
			break;
		case "AVOID":
			retint = BASE_AVOID + RETURN_STATUS(AVOID) + ADD_EQ_C.ADD_EQBASE_AVOID + ADD_EQ_C.ADD_AVOID;
			break;
		case "CRITICAL":
			retint = BASE_CRITICAL + RETURN_STATUS(CRITICAL) + ADD_EQ_C.ADD_CRITICAL;
			break;
		case "DMG":
			retint = BASE_ADD_DMG + ADD_EQ_C.ADD_EQBASE_DMG + RETURN_STATUS(ADDDMG) + ADD_EQ_C.ADD_DAMAGE;
			break;
		case "DMGCUT":
			// The damage-cut total adds the same ADD_DEF_P that scales DEF above, used here as a
			// flat amount.
			retint = BASE_ADD_DEF + RETURN_STATUS(DMGCUT) + ADD_EQ_C.ADD_DEF_P;
			break;
		case "ATKCOUNT":
			retint = BASE_ADD_ATKCOUNT + RETURN_STATUS(ADDATKCOUNT) + ADD_EQ_C.ADD_ATKCOUNT;
			break;
		case "STAN":
			retint = BASE_STAN + RETURN_STATUS(STAN) + ADD_EQ_C.ADD_STAN;
			break;
		case "EXP":
			// Held badge counts add to the percentages: three per "1002" and fifty per "1023" for
			// EXP, three per "1001" for gold.
			retint = ADD_EQ_C.ADD_EXP + OTHERITEM_COUNT_CHECK("1002") * 3 + OTHERITEM_COUNT_CHECK("1023") * 50;
			break;
		case "GOLD":
			retint = ADD_EQ_C.ADD_GOLD + OTHERITEM_COUNT_CHECK("1001") * 3;
			break;
		// Unlike RETURN_STATUS, the attribute keys here leave out the per-level ratio term.
		case "STR":
			retint = BSLIST_GL[0].VALUE + BSLIST_GL[0].ADDETCVALUE + ADD_EQ_C.ADD_STR + TEMP_ADD_S_C.ADD_STR;
			break;
		case "INT":
			retint = BSLIST_GL[1].VALUE + BSLIST_GL[1].ADDETCVALUE + ADD_EQ_C.ADD_INT + TEMP_ADD_S_C.ADD_INT;
			break;
		case "VIT":
			retint = BSLIST_GL[2].VALUE + BSLIST_GL[2].ADDETCVALUE + ADD_EQ_C.ADD_VIT + TEMP_ADD_S_C.ADD_VIT;
			break;
		case "DEX":
			retint = BSLIST_GL[3].VALUE + BSLIST_GL[3].ADDETCVALUE + ADD_EQ_C.ADD_DEX + TEMP_ADD_S_C.ADD_DEX;
			break;
		case "LUK":
			retint = BSLIST_GL[4].VALUE + BSLIST_GL[4].ADDETCVALUE + ADD_EQ_C.ADD_LUK + TEMP_ADD_S_C.ADD_LUK;
			break;
		// HP regeneration adds a flat 10 after applying its percent bonus: 20 points at 50% floor
		// to 30, giving 40. TP regeneration has no flat part.
		case "HPAUTO":
			mproo = ADD_EQ_C.ADD_HPAUTO + TEMP_ADD_S_C.ADD_HPAUTO;
			retf = float.Parse(mproo.ToString());
			retf2 = retf * (1f + (ADD_EQ_C.ADD_HP_AUTO_P / 100f));
			retint = Mathf.FloorToInt(retf2) + 10;
			break;
		case "TPAUTO":
			mproo = ADD_EQ_C.ADD_TPAUTO + TEMP_ADD_S_C.ADD_TPAUTO;
			retf = float.Parse(mproo.ToString());
			retf2 = retf * (1f + (ADD_EQ_C.ADD_TP_AUTO_P / 100f));
			retint = Mathf.FloorToInt(retf2);
			break;
		case "SKILLBST":
			retint = ADD_EQ_C.ADD_SKILLBST + TEMP_ADD_S_C.ADD_SKILLBST;
			break;
		case "SENRI":
			retint = ADD_EQ_C.ADD_SENRI + TEMP_ADD_S_C.ADD_SENRI;
			break;
		case "CRDMG":
			retint = BASE_ADD_CRITICALDMG + RETURN_STATUS("CRDMG") + ADD_EQ_C.ADD_CRITICALDMG;
			break;
		case "MATHUNTER":
			retint = ADD_EQ_C.ADD_MATHUNTER + TEMP_ADD_S_C.ADD_MATHUNTER;
			break;
		case "RAREDROP":
			retint = ADD_EQ_C.ADD_RAREDROP + TEMP_ADD_S_C.ADD_RAREDROP;
			break;
		case "LEGEDROP":
			retint = ADD_EQ_C.ADD_LEGEDROP + TEMP_ADD_S_C.ADD_LEGEDROP;
			break;
		case "LEGACYCOST":
			retint = ADD_EQ_C.ADD_LEGACYCOST + TEMP_ADD_S_C.ADD_LEGACYCOST;
			break;
		case "POTION":
			retint = BASE_ADD_POTION + RETURN_STATUS("POTION") + ADD_EQ_C.ADD_POTIONV;
			break;
		// ASPD returns 0; the attack interval comes from ASPD_GET instead.
		case "ASPD":
			break;
		case "COUNTER":
			retint = ADD_EQ_C.ADD_COUNTER_P;
			break;
		case "POISON_RES":
			retint = ADD_EQ_C.ADD_POISON_RES;
			break;
		case "STAN_RES":
			retint = ADD_EQ_C.ADD_STAN_RES;
			break;
		case "HP_DRAIN":
			retint = ADD_EQ_C.ADD_HP_ABS;
			break;
		case "TP_DRAIN":
			retint = ADD_EQ_C.ADD_TP_ABS;
			break;
		case "STR_RATIO":
			retint = ADD_EQ_C.ADD_STR_RATIO;
			break;
		case "INT_RATIO":
			retint = ADD_EQ_C.ADD_INT_RATIO;
			break;
		case "VIT_RATIO":
			retint = ADD_EQ_C.ADD_VIT_RATIO;
			break;
		case "DEX_RATIO":
			retint = ADD_EQ_C.ADD_DEX_RATIO;
			break;
		case "LUK_RATIO":
			retint = ADD_EQ_C.ADD_LUK_RATIO;
			break;
		case "CHEST_DROP":
			retint = ADD_EQ_C.ADD_CHEST_DROP;
			break;
		case "MAT_P":
			retint = ADD_EQ_C.ADD_MAT_P;
			break;
		case "TP_ADD":
			retint = ADD_EQ_C.ADD_TP_BONUS;
			break;
		default:
			break;
		}
		return retint;
	}
	//回復時間を算出する
	public static float HTT_GET(int no) {
		// Returns the regeneration interval for HP (no 0) or TP (any other number). Option values
		// are in tenths of a second: a 3-second interval with 12 becomes 1.8.
		float wait = 0f;
		float rettime = 0f;
		if(no == 0) {
			if(ADD_EQ_C.ADD_HP_AUTO_T > 0) {
				wait = ADD_EQ_C.ADD_HP_AUTO_T / 10f;
				rettime = PLAYER_C.PL_HP_AUTOT - wait;
			} else {
				rettime = PLAYER_C.PL_HP_AUTOT;
			}
		} else {
			if(ADD_EQ_C.ADD_TP_AUTO_T > 0) {
				wait = ADD_EQ_C.ADD_TP_AUTO_T / 10f;
				rettime = PLAYER_C.PL_TP_AUTOT - wait;
			} else {
				rettime = PLAYER_C.PL_TP_AUTOT;
			}
		}
		// The floor keeps the interval at or above AUTOLIMIT, so a reduction of 30 from 3 seconds
		// gives 0.5 rather than 0.
		if(rettime <= AUTOLIMIT) {
			rettime = AUTOLIMIT;
		}
		return rettime;
	}
	//ASPDを算出する
	public static float ASPD_GET() {
		float ret = 0f;
		// Starts from BASE_ASPD, which GET_EQOP_STATUS sets to the equipped weapon's ITEM_SPD or
		// to 1.2 with no weapon, minus a tenth of the speed bonus rounded to two decimals: 1.0
		// with 3 gives 0.7.
		ret = (ADD_EQ_C.BASE_ASPD - (float.Parse((ADD_EQ_C.ADD_ASPD + TEMP_ADD_S_C.ADD_ASPD).ToString("F2")) / 10f));
		// While heal effect 1 is active, the interval shrinks further by the skill's power
		// coefficient times its level.
		if(GSD.HEAL_FLG != null && GSD.HEAL_FLG[1]) {
			ret -= SKILL_C.DETAIL_HL_LIST[2].iryokuzoukati * (float)(PLAYER_SLV_C.S_HL_ARRAY[2]);
		}
		// Clamps to 0.07 seconds. The effect flag is re-enabled only on the unclamped path.
		if(ret < 0.07f) {
			ret = 0.07f;
		} else {
			//演出フォーカス発射OK
			GSD.EF_FLG_GL = true;
		}
		return ret;
	}
	public static void FIELD_WAKU_ON() {
	}
	public static void FIELD_WAKU_OFF() {
		// Hides the field frame by scale through a name lookup.
		GameObject.Find("FIELD_WAKU_01").transform.localScale = new Vector2(0f, 0f);
	}
	/// <summary>
	/// 0:ステータス 1:スキル 2:実績
	/// </summary>
	public static void MENUWNDSCALER(int mode) {
		// Plays the switch sound and then shows only the chosen panel; a mode outside 0..2 plays
		// the sound and changes no panel.
		GSD.kirikaeAudio.Play();
		switch(mode) {
		case 0:
			GameObject.Find("STATUSPANEL").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("SKILLPANEL").transform.localScale = new Vector2(0f, 0f);
			GameObject.Find("ACHIEVEPANEL").transform.localScale = new Vector2(0f, 0f);
			break;
		case 1:
			GameObject.Find("STATUSPANEL").transform.localScale = new Vector2(0f, 0f);
			GameObject.Find("SKILLPANEL").transform.localScale = new Vector2(1f, 1f);
			GameObject.Find("ACHIEVEPANEL").transform.localScale = new Vector2(0f, 0f);
			// Opening the skill panel resets the scroll content's world Y to 0 so the list starts
			// from a fixed place.
			GameObject content = GameObject.Find("SKILLPANEL/ScrollView/Viewport/Content");
			content.GetComponent<RectTransform>().position = new Vector2(content.transform.position.x, 0f);
			break;
		case 2:
			GameObject.Find("STATUSPANEL").transform.localScale = new Vector2(0f, 0f);
			GameObject.Find("SKILLPANEL").transform.localScale = new Vector2(0f, 0f);
			GameObject.Find("ACHIEVEPANEL").transform.localScale = new Vector2(1f, 1f);
			break;
		}
	}
	/// <summary>
	/// 装備とオプションの情報を格納する
	/// </summary>
	public static void GET_EQOP_STATUS() {
		// Every total is zeroed first so that repeated calls rebuild the bonuses instead of adding
		// to them. BASE_ASPD goes back to 1.2, the value kept when no weapon is equipped.
		ADD_EQ_C.ADD_EQBASE_ATK = 0;
		ADD_EQ_C.ADD_EQBASE_DEF = 0;
		ADD_EQ_C.ADD_EQBASE_HIT = 0;
		ADD_EQ_C.ADD_EQBASE_AVOID = 0;
		ADD_EQ_C.ADD_EQBASE_DMG = 0;
		ADD_EQ_C.ADD_STR = 0;
		ADD_EQ_C.ADD_INT = 0;
		ADD_EQ_C.ADD_VIT = 0;
		ADD_EQ_C.ADD_DEX = 0;
		ADD_EQ_C.ADD_LUK = 0;
		ADD_EQ_C.ADD_HP = 0;
		ADD_EQ_C.ADD_TP = 0;
		ADD_EQ_C.ADD_HP_P = 0;
		ADD_EQ_C.ADD_TP_P = 0;
		ADD_EQ_C.ADD_ATK = 0;
		ADD_EQ_C.ADD_DEF = 0;
		ADD_EQ_C.ADD_HIT = 0;
		ADD_EQ_C.ADD_AVOID = 0;
		ADD_EQ_C.ADD_CRITICAL = 0;
		ADD_EQ_C.ADD_STAN = 0;
		ADD_EQ_C.ADD_DAMAGE = 0;
		ADD_EQ_C.ADD_DEF_P = 0;
		ADD_EQ_C.ADD_ATKCOUNT = 0;
		ADD_EQ_C.ADD_CRITICALDMG = 0;
		ADD_EQ_C.ADD_POTIONV = 0;
		ADD_EQ_C.ADD_HPAUTO = 0;
		ADD_EQ_C.ADD_TPAUTO = 0;
		ADD_EQ_C.ADD_SKILLBST = 0;
		ADD_EQ_C.ADD_SENRI = 0;
		ADD_EQ_C.ADD_MATHUNTER = 0;
		ADD_EQ_C.ADD_RAREDROP = 0;
		ADD_EQ_C.ADD_LEGEDROP = 0;
		ADD_EQ_C.ADD_LEGACYCOST = 0;
		ADD_EQ_C.ADD_EXP = 0;
		ADD_EQ_C.ADD_GOLD = 0;
		ADD_EQ_C.ADD_HP_ABS = 0;
		ADD_EQ_C.ADD_TP_ABS = 0;
		ADD_EQ_C.ADD_MAT_P = 0;
		ADD_EQ_C.ADD_TP_BONUS = 0;
		ADD_EQ_C.ADD_ASPD = 0;
		ADD_EQ_C.BASE_ASPD = 1.2f;
		ADD_EQ_C.ADD_COUNTER_P = 0;
		ADD_EQ_C.ADD_HP_AUTO_P = 0;
		ADD_EQ_C.ADD_TP_AUTO_P = 0;
		ADD_EQ_C.ADD_HP_AUTO_T = 0;
		ADD_EQ_C.ADD_TP_AUTO_T = 0;
		ADD_EQ_C.ADD_POISON_RES = 0;
		ADD_EQ_C.ADD_STAN_RES = 0;
		ADD_EQ_C.ADD_STR_RATIO = 0;
		ADD_EQ_C.ADD_INT_RATIO = 0;
		ADD_EQ_C.ADD_VIT_RATIO = 0;
		ADD_EQ_C.ADD_DEX_RATIO = 0;
		ADD_EQ_C.ADD_LUK_RATIO = 0;
		ADD_EQ_C.ADD_CHEST_DROP = 0;
		//武器
		List<EQUIP_INV_C> INVset;
		// Slot 0 takes the first equipped entry and stops at the break, so only one item per slot
		// counts. Its built-in option and three rolled options go through EQ_ADD_FUNC into the
		// ADD_EQ_C totals.
		float mag = 1;
		int no = 0;
		INVset = E_INV_LIST_LIST_GL[no];
		for(int i = 0; i < INVset.Count; i++) {
			if(INVset[i].EQFLG == true) {
				var item = GSD.ITEMDIC[E_INV_LIST_LIST_GL[no][i].ID];
				//固有オプション
				EQ_OP_CALC_C.EQ_ADD_FUNC(item.ITEM_UQ_OPNO, item.ITEM_UQ_VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP1, INVset[i].OP1VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP2, INVset[i].OP2VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP3, INVset[i].OP3VALUE);
				//合計値
				mag = GSD.MAG_RETURN(INVset[i].EQRANK);
				// Base value is (ITEM_VALUE + ITEM_STRONG_ADD * PLUSVALUE) * rank multiplier,
				// floored. A value of 40 with 4.1 per level at +5 and rank 1 gives (40 + 20.5) *
				// 1.3 = 78.65, which floors to 78.
				float eqvalue = (float.Parse(item.ITEM_VALUE.ToString()) + (item.ITEM_STRONG_ADD * GSD.E_INV_LIST_LIST_GL[no][i].PLUSVALUE)) * mag;
				ADD_EQ_C.ADD_EQBASE_ATK += Mathf.FloorToInt(eqvalue);
				// The weapon alone sets the attack interval base used by ASPD_GET.
				ADD_EQ_C.BASE_ASPD = item.ITEM_SPD;
				break;
			}
		}
		//鎧
		no = 1;
		// Slot 1 adds its base value to DEF, the same as slot 2 below.
		INVset = E_INV_LIST_LIST_GL[no];
		for(int i = 0; i < INVset.Count; i++) {
			if(INVset[i].EQFLG == true) {
				var item = GSD.ITEMDIC[E_INV_LIST_LIST_GL[no][i].ID];
				//固有オプション
				EQ_OP_CALC_C.EQ_ADD_FUNC(item.ITEM_UQ_OPNO, item.ITEM_UQ_VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP1, INVset[i].OP1VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP2, INVset[i].OP2VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP3, INVset[i].OP3VALUE);
				//合計値
				mag = GSD.MAG_RETURN(INVset[i].EQRANK);
				float eqvalue = (float.Parse(item.ITEM_VALUE.ToString()) + (item.ITEM_STRONG_ADD * GSD.E_INV_LIST_LIST_GL[no][i].PLUSVALUE)) * mag;
				ADD_EQ_C.ADD_EQBASE_DEF += Mathf.FloorToInt(eqvalue);
				break;
			}
		}
		//帽子
		no = 2;
		// Slot 2 also adds to DEF, so both of these pieces stack into one defence total.
		INVset = E_INV_LIST_LIST_GL[no];
		for(int i = 0; i < INVset.Count; i++) {
			if(INVset[i].EQFLG == true) {
				var item = GSD.ITEMDIC[E_INV_LIST_LIST_GL[no][i].ID];
				//固有オプション
				EQ_OP_CALC_C.EQ_ADD_FUNC(item.ITEM_UQ_OPNO, item.ITEM_UQ_VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP1, INVset[i].OP1VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP2, INVset[i].OP2VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP3, INVset[i].OP3VALUE);
				//合計値
				mag = GSD.MAG_RETURN(INVset[i].EQRANK);
				float eqvalue = (float.Parse(item.ITEM_VALUE.ToString()) + (item.ITEM_STRONG_ADD * GSD.E_INV_LIST_LIST_GL[no][i].PLUSVALUE)) * mag;
				ADD_EQ_C.ADD_EQBASE_DEF += Mathf.FloorToInt(eqvalue);
				break;
			}
		}
		//グローブ
		no = 3;
		// Slot 3 adds its base value to HIT.
		INVset = E_INV_LIST_LIST_GL[no];
		for(int i = 0; i < INVset.Count; i++) {
			if(INVset[i].EQFLG == true) {
				var item = GSD.ITEMDIC[E_INV_LIST_LIST_GL[no][i].ID];
				//固有オプション
				EQ_OP_CALC_C.EQ_ADD_FUNC(item.ITEM_UQ_OPNO, item.ITEM_UQ_VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP1, INVset[i].OP1VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP2, INVset[i].OP2VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP3, INVset[i].OP3VALUE);
				//合計値
				mag = GSD.MAG_RETURN(INVset[i].EQRANK);
				float eqvalue = (float.Parse(item.ITEM_VALUE.ToString()) + (item.ITEM_STRONG_ADD * GSD.E_INV_LIST_LIST_GL[no][i].PLUSVALUE)) * mag;
				ADD_EQ_C.ADD_EQBASE_HIT += Mathf.FloorToInt(eqvalue);
				break;
			}
		}
		//靴
		no = 4;
		// Slot 4 adds its base value to AVOID.
		INVset = E_INV_LIST_LIST_GL[no];
		for(int i = 0; i < INVset.Count; i++) {
			if(INVset[i].EQFLG == true) {
				var item = GSD.ITEMDIC[E_INV_LIST_LIST_GL[no][i].ID];
				//固有オプション
				EQ_OP_CALC_C.EQ_ADD_FUNC(item.ITEM_UQ_OPNO, item.ITEM_UQ_VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP1, INVset[i].OP1VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP2, INVset[i].OP2VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP3, INVset[i].OP3VALUE);
				//合計値
				mag = GSD.MAG_RETURN(INVset[i].EQRANK);
				float eqvalue = (float.Parse(item.ITEM_VALUE.ToString()) + (item.ITEM_STRONG_ADD * GSD.E_INV_LIST_LIST_GL[no][i].PLUSVALUE)) * mag;
				ADD_EQ_C.ADD_EQBASE_AVOID += Mathf.FloorToInt(eqvalue);
				break;
			}
		}
		//アクセサリー
		no = 5;
		// Slot 5 adds its base value to the bonus damage total.
		INVset = E_INV_LIST_LIST_GL[no];
		for(int i = 0; i < INVset.Count; i++) {
			if(INVset[i].EQFLG == true) {
				var item = GSD.ITEMDIC[E_INV_LIST_LIST_GL[no][i].ID];
				//固有オプション
				EQ_OP_CALC_C.EQ_ADD_FUNC(item.ITEM_UQ_OPNO, item.ITEM_UQ_VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP1, INVset[i].OP1VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP2, INVset[i].OP2VALUE);
				EQ_OP_CALC_C.EQ_ADD_FUNC(INVset[i].OP3, INVset[i].OP3VALUE);
				//合計値
				mag = GSD.MAG_RETURN(INVset[i].EQRANK);
				float eqvalue = (float.Parse(item.ITEM_VALUE.ToString()) + (item.ITEM_STRONG_ADD * GSD.E_INV_LIST_LIST_GL[no][i].PLUSVALUE)) * mag;
				ADD_EQ_C.ADD_EQBASE_DMG += Mathf.FloorToInt(eqvalue);
				break;
			}
		}
		//ペット関係
		foreach(PET_INV_C pet in PET_INV_GL) {
			if(pet.PET_SET_FLG == 1) {
				PET_C petc = PETDIC[pet.PETID];
				//基礎
				EQ_OP_CALC_C.EQ_ADD_FUNC(petc.PET_BASEOP_NO, petc.PET_BASEOP_VALUE + (petc.PET_BASEOP_ADD_VALUE * pet.PETLV));
				//ペットオプション
				EQ_OP_CALC_C.EQ_ADD_FUNC(pet.PET_OP_1, pet.PET_OP_1_V);
				EQ_OP_CALC_C.EQ_ADD_FUNC(pet.PET_OP_2, pet.PET_OP_2_V);
			}
		}
		//アーティファクト
		for(int i = 0; i < ARTIFACT_LIST.Count; i++) {
			// ARTIFACT_LIST holds a count or level per artifact and ARTIFACT_C_LIST its definition
			// at the same index, so the second list needs at least as many entries. The value
			// applied is the count times ART_ADD.
			ART_C op = ARTIFACT_C_LIST[i];
			EQ_OP_CALC_C.EQ_ADD_FUNC(op.ART_OPNO, ARTIFACT_LIST[i] * op.ART_ADD);
		}
		// Each "1020" badge adds 2 damage; the cap of 400 is reached at 200 badges.
		int alv = OTHERITEM_COUNT_CHECK("1020") * 2;
		if(alv >= 400) {
			alv = 400;
		}
		ADD_EQ_C.ADD_DAMAGE += alv;
		//ハカイノツルギの追加
		ADD_EQ_C.ADD_DAMAGE += OTHERITEM_COUNT_CHECK("1026") * 200;
		ADD_EQ_C.ADD_ATKCOUNT += OTHERITEM_COUNT_CHECK("1025") * 1;
	}
	//等級ごとの倍率
	public static float MAG_RETURN(int rank) {
		// Ranks outside 0..2 fall through to a multiplier of 1.
		float rv = 1f;
		switch(rank) {
		case 0:
			rv = 1f;
			break;
		case 1:
			rv = GSD.RARE_MAG;
			break;
		case 2:
			rv = GSD.LEGE_MAG;
			break;
		}
		return rv;
	}
	public static void OPSET() {
		// Creates fresh dictionaries, so a second call replaces the tables instead of failing on
		// duplicate keys. Entry 0 means no option, and the templates are filled with the rolled
		// value.
		OP_LIST_GL = new Dictionary<int, string>();
		OP_LIST_GL.Add(0, "なし");
		OP_LIST_GL.Add(1, "最大HP+{0}");
		OP_LIST_GL.Add(2, "最大TP+{0}");
		OP_LIST_GL.Add(3, "攻撃力+{0}");
		OP_LIST_GL.Add(4, "防御力+{0}");
		OP_LIST_GL.Add(5, "命中+{0}");
		OP_LIST_GL.Add(6, "回避+{0}");
		OP_LIST_GL.Add(7, "致命打+{0}");
		OP_LIST_GL.Add(8, "スタン+{0}");
		OP_LIST_GL.Add(9, "追加ダメージ+{0}％");
		OP_LIST_GL.Add(10, "追加防御+{0}％");
		OP_LIST_GL.Add(11, "連続攻撃+{0}回");
		OP_LIST_GL.Add(12, "取得経験値+{0}％");
		OP_LIST_GL.Add(13, "取得ゴールド+{0}％");
		OP_LIST_GL.Add(14, "HP吸収+0.{0}％");
		OP_LIST_GL.Add(15, "TP吸収+0.{0}％");
		OP_LIST_GL.Add(16, "素材獲得確率+{0}％");
		OP_LIST_GL.Add(17, "追加HP+{0}％");
		OP_LIST_GL.Add(18, "追加TP+{0}％");
		OP_LIST_GL.Add(19, "獲得TP+{0}");
		OP_LIST_GL.Add(20, "STR+{0}");
		OP_LIST_GL.Add(21, "INT+{0}");
		OP_LIST_GL.Add(22, "VIT+{0}");
		OP_LIST_GL.Add(23, "DEX+{0}");
		OP_LIST_GL.Add(24, "LUK+{0}");
		OP_LIST_GL.Add(25, "HP自然回復+{0}");
		OP_LIST_GL.Add(26, "TP自然回復+{0}");
		OP_LIST_GL.Add(27, "スキルブースト");
		OP_LIST_GL.Add(28, "千里眼");
		OP_LIST_GL.Add(29, "致命打ダメージ+{0}％");
		OP_LIST_GL.Add(30, "マテリアルハンター");
		OP_LIST_GL.Add(31, "レアドロップ率+1.{0}倍");
		OP_LIST_GL.Add(32, "レジェンドドロップ率+1.{0}倍");
		OP_LIST_GL.Add(33, "レガシーコスト");
		OP_LIST_GL.Add(34, "薬回復量+{0}％");
		OP_LIST_GL.Add(35, "攻撃速度-0.{0}秒");
		OP_LIST_GL.Add(36, "反撃確率+{0}％");
		OP_LIST_GL.Add(37, "HP自然回復量+{0}％");
		OP_LIST_GL.Add(38, "TP自然回復量+{0}％");
		OP_LIST_GL.Add(39, "HP自然回復速度-0.{0}秒");
		OP_LIST_GL.Add(40, "TP自然回復速度-0.{0}秒");
		OP_LIST_GL.Add(41, "毒抵抗+{0}％");
		OP_LIST_GL.Add(42, "スタン抵抗+{0}％");
		OP_LIST_GL.Add(43, "STR比率上昇+{0}/Lv5");
		OP_LIST_GL.Add(44, "INT比率上昇+{0}/Lv5");
		OP_LIST_GL.Add(45, "VIT比率上昇+{0}/Lv5");
		OP_LIST_GL.Add(46, "DEX比率上昇+{0}/Lv5");
		OP_LIST_GL.Add(47, "LUK比率上昇+{0}/Lv5");
		OP_LIST_GL.Add(48, "宝箱ドロップ率+{0}％");
		// Each option number 0..48 gets a matching OP_LIMIT_C whose first argument repeats its
		// key; the later arguments are read by OP_LIMIT_C.
		OP_LIMIT_LIST_GL = new Dictionary<int, OP_LIMIT_C>();
		OP_LIMIT_LIST_GL.Add(0, new OP_LIMIT_C(0, false, 1, 1, 100));
		OP_LIMIT_LIST_GL.Add(1, new OP_LIMIT_C(1, true, 400, 1000, 200));
		OP_LIMIT_LIST_GL.Add(2, new OP_LIMIT_C(2, true, 400, 1000, 200));
		OP_LIMIT_LIST_GL.Add(3, new OP_LIMIT_C(3, true, 50, 120, 200));
		OP_LIMIT_LIST_GL.Add(4, new OP_LIMIT_C(4, true, 50, 120, 200));
		OP_LIMIT_LIST_GL.Add(5, new OP_LIMIT_C(5, true, 50, 120, 200));
		OP_LIMIT_LIST_GL.Add(6, new OP_LIMIT_C(6, true, 50, 120, 200));
		OP_LIMIT_LIST_GL.Add(7, new OP_LIMIT_C(7, true, 50, 120, 200));
		OP_LIMIT_LIST_GL.Add(8, new OP_LIMIT_C(8, true, 50, 120, 200));
		OP_LIMIT_LIST_GL.Add(9, new OP_LIMIT_C(9, true, 40, 50, 130));
		OP_LIMIT_LIST_GL.Add(10, new OP_LIMIT_C(10, true, 40, 50, 130));
		OP_LIMIT_LIST_GL.Add(11, new OP_LIMIT_C(11, false, 1, 1, 2));
		OP_LIMIT_LIST_GL.Add(12, new OP_LIMIT_C(12, true, 10, 30, 35));
		OP_LIMIT_LIST_GL.Add(13, new OP_LIMIT_C(13, true, 10, 30, 60));
		OP_LIMIT_LIST_GL.Add(14, new OP_LIMIT_C(14, false, 1, 3, 5));
		OP_LIMIT_LIST_GL.Add(15, new OP_LIMIT_C(15, false, 1, 2, 3));
		OP_LIMIT_LIST_GL.Add(16, new OP_LIMIT_C(16, true, 2, 5, 30));
		OP_LIMIT_LIST_GL.Add(17, new OP_LIMIT_C(17, true, 40, 80, 120));
		OP_LIMIT_LIST_GL.Add(18, new OP_LIMIT_C(18, true, 40, 80, 120));
		OP_LIMIT_LIST_GL.Add(19, new OP_LIMIT_C(19, true, 20, 40, 50));
		OP_LIMIT_LIST_GL.Add(20, new OP_LIMIT_C(20, true, 20, 30, 200));
		OP_LIMIT_LIST_GL.Add(21, new OP_LIMIT_C(21, true, 20, 30, 200));
		OP_LIMIT_LIST_GL.Add(22, new OP_LIMIT_C(22, true, 20, 30, 200));
		OP_LIMIT_LIST_GL.Add(23, new OP_LIMIT_C(23, true, 20, 30, 200));
		OP_LIMIT_LIST_GL.Add(24, new OP_LIMIT_C(24, true, 20, 30, 200));
		OP_LIMIT_LIST_GL.Add(25, new OP_LIMIT_C(25, true, 40, 120, 80));
		OP_LIMIT_LIST_GL.Add(26, new OP_LIMIT_C(26, true, 40, 120, 50));
		OP_LIMIT_LIST_GL.Add(27, new OP_LIMIT_C(27, false, 1, 1, 10));
		OP_LIMIT_LIST_GL.Add(28, new OP_LIMIT_C(28, true, 1, 1, 50));
		OP_LIMIT_LIST_GL.Add(29, new OP_LIMIT_C(29, true, 80, 150, 150));
		OP_LIMIT_LIST_GL.Add(30, new OP_LIMIT_C(30, false, 1, 1, 150));
		OP_LIMIT_LIST_GL.Add(31, new OP_LIMIT_C(31, true, 1, 1, 0));
		OP_LIMIT_LIST_GL.Add(32, new OP_LIMIT_C(32, true, 1, 1, 0));
		OP_LIMIT_LIST_GL.Add(33, new OP_LIMIT_C(33, false, 1, 1, 0));
		OP_LIMIT_LIST_GL.Add(34, new OP_LIMIT_C(34, true, 60, 100, 180));
		OP_LIMIT_LIST_GL.Add(35, new OP_LIMIT_C(35, true, 1, 1, 50));
		OP_LIMIT_LIST_GL.Add(36, new OP_LIMIT_C(36, true, 10, 20, 50));
		OP_LIMIT_LIST_GL.Add(37, new OP_LIMIT_C(37, true, 20, 120, 80));
		OP_LIMIT_LIST_GL.Add(38, new OP_LIMIT_C(38, true, 20, 120, 80));
		OP_LIMIT_LIST_GL.Add(39, new OP_LIMIT_C(39, true, 1, 2, 60));
		OP_LIMIT_LIST_GL.Add(40, new OP_LIMIT_C(40, true, 1, 2, 60));
		OP_LIMIT_LIST_GL.Add(41, new OP_LIMIT_C(41, true, 70, 100, 150));
		OP_LIMIT_LIST_GL.Add(42, new OP_LIMIT_C(42, true, 70, 100, 150));
		OP_LIMIT_LIST_GL.Add(43, new OP_LIMIT_C(43, false, 1, 2, 50));
		OP_LIMIT_LIST_GL.Add(44, new OP_LIMIT_C(44, false, 1, 2, 50));
		OP_LIMIT_LIST_GL.Add(45, new OP_LIMIT_C(45, false, 1, 2, 50));
		OP_LIMIT_LIST_GL.Add(46, new OP_LIMIT_C(46, false, 1, 2, 50));
		OP_LIMIT_LIST_GL.Add(47, new OP_LIMIT_C(47, false, 1, 2, 50));
		OP_LIMIT_LIST_GL.Add(48, new OP_LIMIT_C(48, true, 1, 2, 50));
	}
	public static bool ITEM_INV_CHECK(int no, int elem) {
		// Checks whether one more entry fits: 0 is consumables, 1 the equipment slot elem, 2 other
		// items. A list is full when its count reaches the size, so size 40 with 40 entries
		// returns false.
		bool retflg = true;
		switch(no) {
		case 0:
			if(PLAYER_C.PL_INVSIZE <= C_INV_LIST_GL.Count) {
				retflg = false;
			}
			break;
		case 1:
			if(PLAYER_C.PL_EQINVSIZE <= E_INV_LIST_LIST_GL[elem].Count) {
				retflg = false;
			}
			break;
		case 2:
			if(PLAYER_C.PL_INVSIZE <= O_INV_LIST_GL.Count) {
				retflg = false;
			}
			break;
		default:
			break;
		}
		// Only a full equipment slot shows the slot's message; full consumable or other lists
		// return false without any text.
		if(!retflg && no == 1) {
			GSD.COGL_SCRIPT.InstantText(GSD.DRNOT_MES[elem]);
		} else {
		}
		return retflg;
	}
	/// <summary>
	/// itemcntは初期：消費相当のみ
	/// </summary>
	public static bool ITEM_INV_ADD(string itemid, int itemcnt) {
		// Stacks onto an existing entry with the same ID first, without any capacity check, so
		// adding 3 to a stack of 2 gives 5. ITEM_ELEM 0 searches consumables and every other value
		// searches the other-items list.
		bool retflg = false;
		bool donflg = false;
		bool addflg = false;
		int elem = GSD.ITEMDIC[itemid].ITEM_ELEM;
		if(elem == 0) {
			for(int i = 0; i < C_INV_LIST_GL.Count; i++) {
				if(C_INV_LIST_GL[i].ID == itemid) {
					C_INV_LIST_GL[i].COUNTv += itemcnt;
					donflg = true;
					addflg = true;
					break;
				}
			}
		} else {
			for(int i = 0; i < O_INV_LIST_GL.Count; i++) {
				if(O_INV_LIST_GL[i].IDs == itemid) {
					O_INV_LIST_GL[i].COUNTv += itemcnt;
					donflg = true;
					addflg = true;
					break;
				}
			}
		}
		if(!retflg && !donflg) {
			// A new entry is created only for ITEM_ELEM 0 or 2 when capacity remains. Any other
			// value that found no stack returns false.
			switch(elem) {
			case 0:
				if(PLAYER_C.PL_INVSIZE > C_INV_LIST_GL.Count) {
					C_INV_LIST_GL.Add(new CONSUME_INV_C(itemid, itemcnt));
					addflg = true;
				} else {
					addflg = false;
				}
				break;
			case 2:
				if(PLAYER_C.PL_INVSIZE > O_INV_LIST_GL.Count) {
					O_INV_LIST_GL.Add(new ITEM_INV_C(itemid, itemcnt));
					addflg = true;
				} else {
					addflg = false;
				}
				break;
			}
		}
		//保存処理
		if(elem == 0) {
			INVITEM_SAVE.INVSAVE(0);
		} else {
			INVITEM_SAVE.INVSAVE(2);
		}
		return addflg;
	}
	//装備アイテムを入手する度に呼ばれる関数。
	public static bool ITEM_EQ_INV_ADD(string itemid, int pvalue, int op1, int op1v, int op2, int op2v, int op3, int op3v, int eqrank, bool eqflg, bool lockflg, int gatyaflg, int recnt) {
		bool retflg = false;
		// The target list comes from the item's ITEM_EQ_ELEM. The item is appended only when that
		// slot has room, and the return value reports whether it was.
		int elem = GSD.ITEMDIC[itemid].ITEM_EQ_ELEM;
		if(PLAYER_C.PL_EQINVSIZE > E_INV_LIST_LIST_GL[elem].Count) {
			E_INV_LIST_LIST_GL[elem].Add(new EQUIP_INV_C(itemid, elem, pvalue, op1, op1v, op2, op2v, op3, op3v, eqrank,
				eqflg, lockflg, gatyaflg, recnt));
			retflg = true;
		}
		//保存処理
		INVITEM_SAVE.INVSAVE(1);
		return retflg;
	}
	//インベントリ増資関数
	public static void EQ_INV_ADD_FUNC(int sizeadd) {
		// Grows the equipment capacity only while it is below PL_INV_E_MAX. It then re-lays the
		// inventory and saves player data.
		if(PLAYER_C.PL_EQINVSIZE < PLAYER_C.PL_INV_E_MAX) {
			PLAYER_C.PL_EQINVSIZE += sizeadd;
			GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().PositionSet(PLAYER_C.PL_INVSIZE);
			//プレイヤーステータスを更新
			PLAYER_C.PL_SAVE();
		}
	}
	//成長石の数を探す
	public static int GROW_STONE_CHECK() {
		int retv = 0;
		// Scans the whole list, so if the ID appeared twice the last count would win. It returns 0
		// when there are no grow stones.
		for(int i = 0; i < O_INV_LIST_GL.Count; i++) {
			if(O_INV_LIST_GL[i].IDs == "1004") {
				retv = O_INV_LIST_GL[i].COUNTv;
			}
		}
		return retv;
	}
	/// <summary>
	/// decimal型の切り捨て関数
	/// </summary>
	public static decimal DecConv(decimal dc) {
		// Math.Floor rounds toward negative infinity, so -2.5 becomes -3 and 2.9 becomes 2;
		// DoubleConv and FDC below do the same, and FDC also casts to long.
		return System.Math.Floor(dc);
	}
	/// <summary>
	/// double型の切り捨て関数
	/// </summary>
	public static double DoubleConv(double dc) {
		return System.Math.Floor(dc);
	}
	public static int OTHERITEM_COUNT_CHECK(string itemid) {
		int retv = 0;
		// Same scan as GROW_STONE_CHECK for any ID: the last matching entry's count, or 0 when
		// absent.
		for(int i = 0; i < O_INV_LIST_GL.Count; i++) {
			if(O_INV_LIST_GL[i].IDs == itemid) {
				retv = O_INV_LIST_GL[i].COUNTv;
			}
		}
		return retv;
	}
	/// <summary>
	/// 消費アイテムの個数を返す
	/// </summary>
	public static int C_COUNT_CHECK(string itemid) {
		int retv = 0;
		// Consumable counterpart of OTHERITEM_COUNT_CHECK, matching on ID instead of IDs.
		for(int i = 0; i < C_INV_LIST_GL.Count; i++) {
			if(C_INV_LIST_GL[i].ID == itemid) {
				retv = C_INV_LIST_GL[i].COUNTv;
			}
		}
		return retv;
	}
	//消費不消費アイテムを保有しているかをboolで返す
	public static bool ITEM_BOOL_CHECK(int no, string itemid, int itemcount) {
		// Reports whether one entry holds the ID with at least itemcount. No 1 leaves the loop
		// bound at 0, so equipment checks return false.
		bool retflg = false;
		int INVNUM = 0;
		if(no == 0) {
			INVNUM = C_INV_LIST_GL.Count;
		}
		if(no == 2) {
			INVNUM = O_INV_LIST_GL.Count;
		}
		for(int i = 0; i < INVNUM; i++) {
			switch(no) {
			case 0:
				if(C_INV_LIST_GL[i].ID == itemid && C_INV_LIST_GL[i].COUNTv >= itemcount) {
					retflg = true;
				}
				break;
			case 1:
				break;
			case 2:
				if(O_INV_LIST_GL[i].IDs == itemid && O_INV_LIST_GL[i].COUNTv >= itemcount) {
					retflg = true;
				}
				break;
			}
			// Stops at the first entry that qualifies.
			if(retflg) { break; }
		}
		return retflg;
	}
	public static void EQ_ELEM_STRINGCHANGE() {
		// Slots 1 and 2 share the defence label. Any other value leaves the previous string in
		// place.
		switch(EQ_ELEM_GL) {
		case 0:
			EQ_ELEM_STRING_GL = "攻撃力 + ";
			break;
		case 1:
			EQ_ELEM_STRING_GL = "防御力 + ";
			break;
		case 2:
			EQ_ELEM_STRING_GL = "防御力 + ";
			break;
		case 3:
			EQ_ELEM_STRING_GL = "命中 + ";
			break;
		case 4:
			EQ_ELEM_STRING_GL = "回避 + ";
			break;
		case 5:
			EQ_ELEM_STRING_GL = "追加ダメージ + ";
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// 特殊オプション名とその値を文字列にして返します(最終的にitem_detailwindowで使用)
	/// </summary>
	public static string EQ_OPNGET(int elem, string value) {
		// Same slot labels as EQ_ELEM_STRINGCHANGE with the value appended. Only slot 5 adds a
		// percent sign, and other numbers give an empty string.
		string retstr = string.Empty;
		switch(elem) {
		case 0:
			retstr = "攻撃力 + " + value;
			break;
		case 1:
			retstr = "防御力 + " + value;
			break;
		case 2:
			retstr = "防御力 + " + value;
			break;
		case 3:
			retstr = "命中 + " + value;
			break;
		case 4:
			retstr = "回避 + " + value;
			break;
		case 5:
			retstr = "追加ダメージ + " + value + "％";
			break;
		default:
			break;
		}
		return retstr;
	}
	public static void INVBUFF_CLEAR() {
		// Resets the selected-item context so the next inventory action starts with nothing
		// chosen.
		INVELEMENT_GL = 0;
		INVNO_GL = 0;
		INVCOUNT_GL = 0;
		EQ_ELEM_GL = 0;
		ITEM_SELL_GL = 0;
		ITEMID_GL = string.Empty;
	}
	//装備開始
	public static void EQ_SET(int elem, int invno) {
	}
	//使用開始
	public static void ITEM_USE(int elem, int invno) {
		// Takes one from the consumable at position invno only when at least one is left. An entry
		// that reaches zero stays in the list, and the list is saved either way.
		if(GSD.C_INV_LIST_GL[invno].COUNTv >= 1) {
			GSD.C_INV_LIST_GL[invno].COUNTv--;
		} else {
			//何かしらのエラー
		}
		INVITEM_SAVE.INVSAVE(0);
	}
	//アイテムを削除(やくそう系とマテリア)
	public static void ITEM_DELETE(int no, string itemid, int value) {
		// No 1 refreshes equipment counts from the ContinueOBJ object and saves the equipment
		// list; the itemid and value arguments play no part in this branch.
		if(no == 1) {
			GameObject.Find("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT>().EQCOUNTONLYSET();
			INVITEM_SAVE.INVSAVE(1);
		}
		if(no == 0) {
			// Subtracts from every consumable entry with the ID. The stone-check callback runs
			// only when the count lands exactly on 0, so a count pushed below zero does not
			// trigger it.
			for(int i = 0; i < GSD.C_INV_LIST_GL.Count; i++) {
				if(GSD.C_INV_LIST_GL[i].ID == itemid) {
					GSD.C_INV_LIST_GL[i].COUNTv -= value;
					if(GSD.C_INV_LIST_GL[i].COUNTv == 0) {
						GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().OTHER_STONECHECK(i);
					}
					INVITEM_SAVE.INVSAVE(0);
				}
			}
		}
		if(no == 2) {
			// Other items follow the same rule and also refresh MATSTONE_VALUE with the remaining
			// total.
			for(int i = 0; i < GSD.O_INV_LIST_GL.Count; i++) {
				if(GSD.O_INV_LIST_GL[i].IDs == itemid) {
					GSD.O_INV_LIST_GL[i].COUNTv -= value;
					if(GSD.O_INV_LIST_GL[i].COUNTv == 0) {
						GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().OTHER_STONECHECK(i);
					}
					GSD.MATSTONE_VALUE.text = OTHERITEM_COUNT_CHECK(itemid).ToString();
					INVITEM_SAVE.INVSAVE(2);
				}
			}
		}
	}
	public static void OPLABEL_SCALE(float scale) {
		// The four option labels are shown or hidden together by scale, usually 1 or 0.
		OP0_TR.localScale = new Vector2(scale, scale);
		OP1_TR.localScale = new Vector2(scale, scale);
		OP2_TR.localScale = new Vector2(scale, scale);
		OP3_TR.localScale = new Vector2(scale, scale);
	}
	public static void RENSEI_SCALE(float scale) {
		// Shows or hides the three rensei (refining) groups together by scale.
		RENSEI_OP_LABELOBJ.localScale = new Vector2(scale, scale);
		RENSEI_OP_BTNOBJ.localScale = new Vector2(scale, scale);
		RENSEI_K_OBJ.localScale = new Vector2(scale, scale);
	}
	//ステージを保存する
	public static void STAGE_SAVE() {
		// Saving is skipped once END_FLG is set. Each list is written as comma-joined numbers, for
		// example clear flags 1, 1, 0 become "1,1,0".
		if(!GSD.END_FLG) {
			string temp = string.Empty;
			string temp2 = string.Empty;
			//マップ設定1
			for(int i = 0; i < GSD.STAGE_LIST_GL.Count; i++) {
				temp = temp + GSD.STAGE_LIST_GL[i].S_CLEAR_FLG.ToString() + ",";
			}
			//最後の文字を削除し、保存する
			temp = temp.Substring(0, temp.Length - 1);
			for(int i = 0; i < GSD.STAGE_LIST_GL.Count; i++) {
				temp2 = temp2 + GSD.STAGE_LIST_GL[i].FIELD_CNT.ToString() + ",";
			}
			temp2 = temp2.Substring(0, temp2.Length - 1);
			PlayerPrefs.SetString("STAGE_L_F", temp);
			PlayerPrefs.SetString("STAGE_L_C", temp2);
			temp2 = string.Empty;
			temp = string.Empty;
			for(int i = 0; i < GSD.STAGE_SP_LIST_GL.Count; i++) {
				temp = temp + GSD.STAGE_SP_LIST_GL[i].S_CLEAR_FLG.ToString() + ",";
			}
			temp = temp.Substring(0, temp.Length - 1);
			for(int i = 0; i < GSD.STAGE_SP_LIST_GL.Count; i++) {
				temp2 = temp2 + GSD.STAGE_SP_LIST_GL[i].FIELD_CNT.ToString() + ",";
			}
			temp2 = temp2.Substring(0, temp2.Length - 1);
			PlayerPrefs.SetString("STAGE_L_F_SP", temp);
			PlayerPrefs.SetString("STAGE_L_C_SP", temp2);
			// All four keys are written before a single PlayerPrefs.Save.
			PlayerPrefs.Save();
		}
	}
	public static void STAGE_LOAD() {
		string temp = string.Empty;
		// Restores only when Split gives more than one piece, so a missing key or a one-value
		// string falls back to defaults: clear flag 0 and field count 1.
		temp = UnityEngine.PlayerPrefs.GetString("STAGE_L_F");
		string[] sp = temp.Split(',');
		if(sp.Length > 1) {
			for(int i = 0; i < GSD.STAGE_LIST_GL.Count; i++) {
				// Empty pieces count as 0. The saved string must have at least as many pieces as
				// the current list, or sp[i] goes out of range; extra pieces are ignored.
				if(sp[i] == string.Empty) {
					sp[i] = "0";
				}
				GSD.STAGE_LIST_GL[i].S_CLEAR_FLG = int.Parse(sp[i]);
			}
		} else {
			for(int i = 0; i < GSD.STAGE_LIST_GL.Count; i++) {
				GSD.STAGE_LIST_GL[i].S_CLEAR_FLG = 0;
			}
		}
		temp = UnityEngine.PlayerPrefs.GetString("STAGE_L_C");
		sp = temp.Split(',');
		if(sp.Length > 1) {
			for(int i = 0; i < GSD.STAGE_LIST_GL.Count; i++) {
				if(sp[i] == string.Empty) {
					sp[i] = "0";
				}
				GSD.STAGE_LIST_GL[i].FIELD_CNT = int.Parse(sp[i]);
			}
		} else {
			for(int i = 0; i < GSD.STAGE_LIST_GL.Count; i++) {
				GSD.STAGE_LIST_GL[i].FIELD_CNT = 1;
			}
		}
		temp = string.Empty;
		temp = UnityEngine.PlayerPrefs.GetString("STAGE_L_F_SP");
		sp = temp.Split(',');
		if(sp.Length > 1) {
			for(int i = 0; i < GSD.STAGE_SP_LIST_GL.Count; i++) {
				if(sp[i] == string.Empty) {
					sp[i] = "0";
				}
				GSD.STAGE_SP_LIST_GL[i].S_CLEAR_FLG = int.Parse(sp[i]);
			}
		} else {
			for(int i = 0; i < GSD.STAGE_SP_LIST_GL.Count; i++) {
				GSD.STAGE_SP_LIST_GL[i].S_CLEAR_FLG = 0;
			}
		}
		temp = UnityEngine.PlayerPrefs.GetString("STAGE_L_C_SP");
		sp = temp.Split(',');
		if(sp.Length > 1) {
			for(int i = 0; i < GSD.STAGE_SP_LIST_GL.Count; i++) {
				if(sp[i] == string.Empty) {
					sp[i] = "0";
				}
				GSD.STAGE_SP_LIST_GL[i].FIELD_CNT = int.Parse(sp[i]);
			}
		} else {
			for(int i = 0; i < GSD.STAGE_SP_LIST_GL.Count; i++) {
				GSD.STAGE_SP_LIST_GL[i].FIELD_CNT = 1;
			}
		}
		temp = string.Empty;
	}
	/// <summary>
	/// ドロップ確率を加算する
	/// </summary>
	public static int DR_RLP_ADD(int stage, int stagesp) {
		// A special stage gives 15, or 20 when its number is above 3. A normal stage gives its
		// number capped at 12: stage 7 gives 7, stage 15 gives 12.
		int alv = 0;
		int retint = 0;
		if(stagesp > 0) {
			retint += 15;
			if(stagesp > 3) {
				retint += 5;
			}
			return retint;
		} else {
			alv = stage * 1;
			if(alv > 12) {
				alv = 12;
			}
		}
		retint += alv;
		return retint;
	}
	public static int DR_OP_CALC(int opno, int hosei, int randi) {
		int alv = 0;
		float scalelv = 1f;
		// These option numbers keep the given value unchanged, whatever the stage.
		if(opno == 11 || opno == 14 || opno == 15 || opno == 27 || opno == 28 || opno == 30
			|| opno == 31 || opno == 32 || opno == 33 || opno == 35) {
			return hosei;
		}
		// Every threshold the stage falls at or under removes a tenth. Stage 10 meets 25, 21, 17
		// and 13, so the scale is 0.6; stage 99 keeps 1.
		if(GSD.STAGE_NO_GL <= 25) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 21) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 17) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 13) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 9) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 7) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 5) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 3) {
			scalelv -= 0.1f;
		}
		// With the scale at 0.6, a value of 47 floors to 28 and a random add of 3 gives 31. The
		// result never drops below 1.
		alv = Mathf.FloorToInt(hosei * scalelv);
		alv += randi;
		if(alv <= 1) {
			alv = 1;
		}
		return alv;
	}
	public static int DR_P_CALC(int pval) {
		int alv = 0;
		float scalelv = 1f;
		// Same stepping as DR_OP_CALC with one more threshold at 28, and no random add or minimum.
		// Stage 10 gives 0.5, so 35 floors to 17.
		if(GSD.STAGE_NO_GL <= 28) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 25) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 21) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 17) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 13) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 9) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 7) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 5) {
			scalelv -= 0.1f;
		}
		if(GSD.STAGE_NO_GL <= 3) {
			scalelv -= 0.1f;
		}
		alv = Mathf.FloorToInt(pval * scalelv);
		return alv;
	}
	public static int LUCKCALC(int no) {
		//最大20
		int ret = GSD.NOW_STATUS_GET("LUK") / 20 / no;
		if(ret >= 20) {
			ret = 20;
		}
		//ここにレガシーコスト
		if(GSD.NOW_STATUS_GET("LEGACYCOST") > 0) {
			ret += 10;
		}
		return ret;
	}
	/// <summary>
	/// スキルレベルとINTに応じた回復量を返す
	/// </summary>
	public static int HEAL_GET(float Rand) {
		// Heal is (20 + skill level + floor(INT * power * level)) * Rand, floored. INT * 2 / 2 is
		// plain INT. With INT 40, power 0.5, level 3 and Rand 1.1: 20 + 3 + 60 = 83, then 91.
		return Mathf.FloorToInt((20 + PLAYER_SLV_C.S_HL_ARRAY[0]
			+ Mathf.Floor((RETURN_STATUS("INT") * 2 / 2) * SKILL_C.DETAIL_HL_LIST[0].iryokuzoukati * PLAYER_SLV_C.S_HL_ARRAY[0])) * Rand);
	}
	//全てのお金テキストの表記を更新したい
	public static void MenuGoldSet() {
		//基本
		GameObject.Find("ItemWNDGoldValue").GetComponent<UnityEngine.UI.Text>().text = PLAYER_C.PL_GOLD.ToString("N0");
		// Updates both gold labels with the same "N0" format used by LvLabelSet.
		GameObject.Find("GoldValue").GetComponent<UnityEngine.UI.Text>().text = PLAYER_C.PL_GOLD.ToString("N0");
	}
	/// <summary>
	/// 文字列をUnityのColorに変換する
	/// </summary>
	public static Color ColorGet(string s16_c) {
		Color retco;
		// The parse result is ignored, so an unreadable string returns whatever TryParseHtmlString
		// left in the out value.
		if(ColorUtility.TryParseHtmlString(s16_c, out retco)) {
		}
		return retco;
	}
	//素材が足りているか確認する関数
	public static bool MATERIAL_C_CHECK(int Value) {
		// Needs all six material counts at or above the value; one short material fails the whole
		// check.
		if(PLAYER_C.PL_GRASS >= Value && PLAYER_C.PL_WOOD >= Value && PLAYER_C.PL_CLOTH >= Value && PLAYER_C.PL_IRON >= Value && PLAYER_C.PL_STONE >= Value && PLAYER_C.PL_SOUL >= Value) {
			return true;
		}
		return false;
	}
	//素材追加
	public static void MATERIAL_ADD(int count) {
		// Adds the count to each material and six times the count to the running material total,
		// then saves.
		PLAYER_C.PL_GRASS += count;
		PLAYER_C.PL_WOOD += count;
		PLAYER_C.PL_CLOTH += count;
		PLAYER_C.PL_IRON += count;
		PLAYER_C.PL_STONE += count;
		PLAYER_C.PL_SOUL += count;
		PLAYER_C.PL_MATERIAL += count * 6;
		PLAYER_C.PL_SAVE();
	}
	public static long FDC(double dd) {
		return (long)System.Math.Floor(dd);
	}
	public static void PETSET() {
		// Adds ten pets under keys 0..9, each with a prefab from Resources under PET/PM1..PM10.
		// Dictionary.Add throws on a repeated key, so this runs once per dictionary.
		PETDIC.Add(0, new PET_C(0, "スライム", 1, 2, 5, 1, 50, 3, 0.7f,(GameObject)Resources.Load("PET/PM1")));
		PETDIC.Add(1, new PET_C(1, "グリズリー", 2, 0, 12, 3, 23, 2, 1f, (GameObject)Resources.Load("PET/PM2")));
		PETDIC.Add(2, new PET_C(2, "グライフ", 3, 3, 25, 4, 18, 2, 1.2f, (GameObject)Resources.Load("PET/PM3")));
		PETDIC.Add(3, new PET_C(3, "ハンター", 4, 4, 47, 5, 18, 2, 1.3f, (GameObject)Resources.Load("PET/PM4")));
		PETDIC.Add(4, new PET_C(4, "ケルベロス", 5, 5, 68, 6, 12, 3, 1.2f, (GameObject)Resources.Load("PET/PM5")));
		PETDIC.Add(5, new PET_C(5, "デビルバトラー", 6, 1, 90, 29, 20, 3, 1.8f, (GameObject)Resources.Load("PET/PM6")));
		PETDIC.Add(6, new PET_C(6, "エンジェルメイジ", 7, 4, 130, 37, 25, 2, 0.8f, (GameObject)Resources.Load("PET/PM7")));
		PETDIC.Add(7, new PET_C(7, "ガウンリゼン", 8, 5, 142, 17, 23, 2, 1.4f, (GameObject)Resources.Load("PET/PM8")));
		PETDIC.Add(8, new PET_C(8, "フレアカーブ", 9, 6, 50, 12, 18, 2, 0.8f, (GameObject)Resources.Load("PET/PM9")));
		PETDIC.Add(9, new PET_C(9, "アンノウン", 10, 6, 150, 9, 25, 4, 1.6f, (GameObject)Resources.Load("PET/PM10")));
	}
	public static void ITEMSETID() {
		// Call after ITEMSET; the IDs follow the dictionary's enumeration order.
		foreach(ITEM_C ic in ITEMDIC.Values) {
			ITEMDIC_ID.Add(ic.ITEM_ID);
		}
	}
	public static bool ITEMSHOW(string itemid) {
		bool ret = false;
		// Linear search over the copied IDs, equivalent to ITEMDIC.ContainsKey as long as each
		// ITEM_ID equals its key.
		for(int i = 0; i < ITEMDIC_ID.Count;i++) {
			if(ITEMDIC_ID[i] == itemid) {
				ret = true;
				break;
			}
		}
		return ret;
	}
	public static bool OPBOOLCHECK(int OPNO) {
		bool ret = true;
		// Returns false only when OPNO exceeds the table count; after OPSET that count is 49, so
		// 50 and above fail.
		if(OP_LIST_GL.Count < OPNO) {
			ret = false;
		}
		return ret;
	}
	public static void SE_SET(float v) {
		// Sets one volume for every effect source listed; the music sources are handled by
		// BGM_SET. Every listed source must be assigned, or a NullReferenceException follows.
		GSD.CanselAudio.volume = v;
		GSD.SelectAudio.volume = v;
		GSD.NotAudio.volume = v;
		GSD.AtkAudio.volume = v;
		GSD.kirikaeAudio.volume = v;
		GSD.KeyInAudio.volume = v;
		GSD.SellAudio.volume = v;
		GSD.EquipBtnAudio.volume = v;
		GSD.PopAudio.volume = v;
		GSD.ItemGetAudio.volume = v;
		GSD.StrongSuccessAudio.volume = v;
		GSD.renseiaudio.volume = v;
		GSD.MatGetAudio.volume = v;
		GSD.UpAudio.volume = v;
		GSD.CAudioSource.volume = v;
		GSD.WAudioSource.volume = v;
		GSD.WAudioSource2.volume = v;
		GSD.WAudioSource3.volume = v;
		GSD.WAudioSource4.volume = v;
		GSD.CDXAudioSource.volume = v;
	}
	public static void BGM_SET(float volume) {
		// Field and town music share one volume.
		GSD.FieldAudio.volume = volume;
		GSD.mainaudio.volume = volume;
	}

	public static void ITEMSET() {
		//消費アイテム
		ITEMDIC.Add("0001", new ITEM_C("0001", "ミニポーション",
			1, 0, -1, 100, 5, "HPを100回復できる。"
			, 0, 0, 0f, true, -1, 0, 1f, 9999, 0));
		// Each key equals the item's first constructor argument, which ITEMSETID copies into
		// ITEMDIC_ID. Dictionary.Add throws on a repeated key, so ITEMSET runs once per
		// dictionary.
		ITEMDIC.Add("0002", new ITEM_C("0002", "ポーション",
			1, 0, -1, 400, 15, "HPを400回復できる。"
			, 0, 0, 0f, true, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0003", new ITEM_C("0003", "ヒールポーション",
			2, 0, -1, 1000, 35, "HPを1000回復できる。"
			, 0, 0, 0f, true, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0004", new ITEM_C("0004", "エクスポーション",
			3, 0, -1, 5000, 65, "HPを5000回復できる。"
			, 0, 0, 0f, true, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0005", new ITEM_C("0005", "フルヒールポーション",
			4, 0, -1, 9999999, 500, "HPを全回復できる。"
			, 0, 0, 0f, true, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0006", new ITEM_C("0006", "ミニテクニカルポーション",
			1, 0, -1, 30, 5, "TPを30回復できる。"
			, 0, 0, 0f, true, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0007", new ITEM_C("0007", "テクニカルポーション",
			2, 0, -1, 100, 15, "TPを100回復できる。"
			, 0, 0, 0f, true, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0008", new ITEM_C("0008", "ハイテクニカルポーション",
			3, 0, -1, 300, 25, "TPを300回復できる。"
			, 0, 0, 0f, true, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0009", new ITEM_C("0009", "フルテクニカルポーション",
			4, 0, -1, 9999999, 500, "TPを全回復できる。"
			, 0, 0, 0f, true, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0010", new ITEM_C("0010", "治療の妙薬",
			4, 0, -1, 9999999, 22300, "HPとTPが2000回復する。"
			, 0, 0, 0f, true, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0011", new ITEM_C("0011", "至高の妙薬",
			4, 0, -1, 9999999, 42000, "HPとTPが全回復する。"
			, 0, 0, 0f, true, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0012", new ITEM_C("0012", "破壊の妙薬",
			4, 0, -1, 9999999, 78500, "30秒の間、TPが全回復し続ける。"
			, 0, 0, 0f, true, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0013", new ITEM_C("0013", "ステータスシード",
			6, 0, -1, 0, 5000, "ステータスポイントを1獲得できる。"
			, 1, 0, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0014", new ITEM_C("0014", "スキルシード",
			6, 0, -1, 0, 5000, "スキルポイントを1獲得できる。"
			, 1, 0, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0015", new ITEM_C("0015", "ゴールドチケット",
			3, 0, -1, 0, 5000, "10万G～2000万Gをランダムで獲得できる。"
			, 1, 0, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0016", new ITEM_C("0016", "ある職人の記録",
			6, 0, -1, 0, 65000, "3時間、戦闘による獲得EXPが+100％される。ゲーム起動中のみ時間が進行する。[時間加算]"
			, 1, 0, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0017", new ITEM_C("0017", "ある達人の記録",
			8, 0, -1, 0, 65000, "24時間、戦闘による獲得EXPが+100％される。ゲーム起動中のみ時間が進行する。[時間加算]"
			, 1, 0, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0018", new ITEM_C("0018", "冒険者の記録",
			3, 0, -1, 0, 7000, "300秒間、戦闘による獲得EXPが+100％される。ゲーム起動中のみ時間が進行する。[時間加算]"
			, 1, 0, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0020", new ITEM_C("0020", "不思議な宝箱[武器]",
			2, 0, -1, 0, 0, "効果が付与されたノーマルの武器がランダムで1つ手に入る。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0021", new ITEM_C("0021", "不思議な宝箱[防具]",
			2, 0, -1, 0, 0, "効果が付与されたノーマルの防具がランダムで1つ手に入る。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0022", new ITEM_C("0022", "不思議な宝箱[素材]",
			2, 0, -1, 0, 0, "ランダムで素材が沢山に手に入る。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0023", new ITEM_C("0023", "神秘の宝箱[武器]",
			5, 0, -1, 0, 0, "効果が付与されたレア以上の武器がランダムで1つ手に入る。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0024", new ITEM_C("0024", "神秘の宝箱[防具]",
			5, 0, -1, 0, 0, "効果が付与されたレア以上の防具がランダムで1つ手に入る。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0025", new ITEM_C("0025", "神秘の宝箱[強化錬成]",
			5, 0, -1, 0, 0, "錬成・強化に必要なアイテムがランダムで手に入る。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0026", new ITEM_C("0026", "至高の宝箱[武器]",
			8, 0, -1, 0, 0, "効果が必ず2個以上付与されたレジェンドの強化武器がランダムで1つ手に入る。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0027", new ITEM_C("0027", "至高の宝箱[防具]",
			8, 0, -1, 0, 0, "効果が必ず2個以上付与されたレジェンドの強化防具がランダムで1つ手に入る。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0028", new ITEM_C("0028", "至高の宝箱[強化錬成]",
			8, 0, -1, 0, 0, "錬成・強化に必要なアイテムがランダムで沢山手に入る。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0034", new ITEM_C("0034", "ランダムメソッド単体テスト",
			10, 0, -1, 0, 98765, "課金アイテムを含む全てのアイテムの中から1つをランダムで生成する。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0035", new ITEM_C("0035", "メモリアロケーター",
			10, 0, -1, 0, 98765, "管理者権限を使い、ゲーム中に存在するアイテムの中から1つ選択して生成する。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 0));
		ITEMDIC.Add("0036", new ITEM_C("0036", "不思議な宝箱[強化錬成]",
			3, 0, -1, 0, 0, "錬成・強化に必要なアイテムかその他便利アイテムがランダムで手に入る。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 0));
		//その他アイテム
		ITEMDIC.Add("1000", new ITEM_C("1000", "金の延べ棒",
			4, 2, -1, 0, 1000000, "高く売れる。"
			, 1, 1, 0f, false, -1, 0, 1f, 99, 5));
		// GOLD in NOW_STATUS_GET adds 3 for each "1001" held.
		ITEMDIC.Add("1001", new ITEM_C("1001", "ゴールドバッヂ",
			4, 2, -1, 0, -1, "所持しているだけで獲得ゴールドが3％アップする。[重複][永続][最大60個]"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		// EXP in NOW_STATUS_GET adds 3 for each "1002" held.
		ITEMDIC.Add("1002", new ITEM_C("1002", "エクスペリエンスバッヂ",
			4, 2, -1, 0, -1, "所持しているだけで獲得EXPが3％アップする。[重複][永続][最大60個]"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		ITEMDIC.Add("1003", new ITEM_C("1003", "マテリアルバッヂ",
			4, 2, -1, 0, 98765, "素材獲得時に2％の確率でもう一つ同じ素材を獲得できる。[重複][永続][最大50個]"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		// GROW_STONE_CHECK reports the held count of this ID.
		ITEMDIC.Add("1004", new ITEM_C("1004", "グロウストーン",
			1, 2, -1, 0, 2000, "装備を強化する際に必要。"
			, 1, 1, 0f, false, -1, 0, 1f, 10, 1));
		ITEMDIC.Add("1005", new ITEM_C("1005", "ファベルストーン",
			5, 2, -1, 0, 10000, "装備に効果をランダムで付与する際に必要。基礎確率[100％]"
			, 1, 1, 0f, false, -1, 0, 1f, 10, 1));
		ITEMDIC.Add("1006", new ITEM_C("1006", "マテリアストーン",
			7, 2, -1, 0, 10000, "装備の等級を強化する際に必要。基礎確率[30％]"
			, 1, 1, 0f, false, -1, 0, 1f, 30, 1));
		ITEMDIC.Add("1007", new ITEM_C("1007", "ミラーストーン",
			8, 2, -1, 0, 10000, "装備の効果をコピーする際に必要。基礎確率[20％][未実装]"
			, 1, 1, 0f, false, -1, 0, 1f, 50, 1));
		ITEMDIC.Add("1008", new ITEM_C("1008", "リビルドストーン",
			5, 2, -1, 0, 10000, "装備の効果値を変更する際に必要。基礎確率[100％]"
			, 1, 1, 0f, false, -1, 0, 1f, 30, 1));
		ITEMDIC.Add("1009", new ITEM_C("1009", "デビルストーン",
			10, 2, -1, 0, 98765, "装備の全ての効果をランダムに変更する際に必要。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		ITEMDIC.Add("1010", new ITEM_C("1010", "保護の巻物",
			6, 2, -1, 0, 10000, "装備を錬成する際、完全破壊されてしまうのを防ぐ。[消費]"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		ITEMDIC.Add("1011", new ITEM_C("1011", "祝福の巻物",
			4, 2, -1, 0, 10000, "装備を錬成する際、成功率が+5％される。錬成内容によって一度に使える個数は変化。[消費]"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		ITEMDIC.Add("1012", new ITEM_C("1012", "錬成の極意(未実装)",
			0, 2, -1, 0, 98765, "買っても全く意味がない[消費][未実装]"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		ITEMDIC.Add("1013", new ITEM_C("1013", "異界の合成釜",
			8, 2, -1, 0, 200000, "同種別の2つの装備をシャッフルし、どちらか一方に効果1～3をランダムで付与する。[未実装]"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		// GET_EQOP_STATUS adds 2 damage per "1020" held, capped at 400.
		ITEMDIC.Add("1020", new ITEM_C("1020", "ジェネレーションバッヂ",
			5, 2, -1, 0, 5000, "所持しているだけで追加ダメージが+2％される[200個まで重複]"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		ITEMDIC.Add("1021", new ITEM_C("1021", "恵みの宝玉",
			10, 2, -1, 0, 98765, "その日の0時00分までの間恵みの雨を降らせ、全プレイヤーの獲得経験値が30％上がる。"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		// EXP in NOW_STATUS_GET adds 50 for each "1023" held.
		ITEMDIC.Add("1023", new ITEM_C("1023", "天使の加護",
			6, 2, -1, 0, 98765, "モンスター討伐時の獲得経験値が+50％される。[永続][最大1個]"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		ITEMDIC.Add("1024", new ITEM_C("1024", "悪魔の加護",
			6, 2, -1, 0, 98765, "モンスター討伐時、素材が100％ドロップするようになる。[永続]"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		// GET_EQOP_STATUS adds one attack per "1025" held.
		ITEMDIC.Add("1025", new ITEM_C("1025", "マカイノツルギ",
			6, 2, -1, 0, 98765, "攻撃回数が+1回される。[永続]"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		// GET_EQOP_STATUS adds 200 damage per "1026" held.
		ITEMDIC.Add("1026", new ITEM_C("1026", "ハカイノツルギ",
			6, 2, -1, 0, 98765, "追加ダメージが+200％される。[永続]"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		//なし
		ITEMDIC.Add("9998", new ITEM_C("9998", "なし",
			1, 0, -1, 0, 98765, "エンプティ"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		// Two entries share the same placeholder name and text under different IDs.
		ITEMDIC.Add("9999", new ITEM_C("9999", "なし",
			1, 0, -1, 0, 98765, "エンプティ"
			, 1, 1, 0f, false, -1, 0, 1f, 9999, 1));
		//装備
		//武器
		ITEMDIC.Add("0050", new ITEM_C("0050", "銅の剣",
			1, 1, 0, 13, 5000, "銅で構成された初級者用武器。"
			, 1, 1, 1f, false, 0, 0, 0.7f, 1, 200));
		// These entries carry 0 as their fifth argument, while the later equipment groups carry 1
		// to 5, the same numbers GET_EQOP_STATUS uses for its slots. "0050" above is the only drop
		// of special stage 1.
		ITEMDIC.Add("0051", new ITEM_C("0051", "ショートソード",
			1, 1, 0, 17, 12500, "手軽な武器。"
			, 1, 1, 1.8f, false, 0, 0, 0.7f, 1, 200));
		ITEMDIC.Add("0052", new ITEM_C("0052", "鋼鉄の剣",
			2, 1, 0, 25, 23750, "鋼鉄で出来た剣。"
			, 1, 1, 2.6f, false, 20, 3, 0.9f, 2, 200));
		ITEMDIC.Add("0053", new ITEM_C("0053", "バスタードソード",
			2, 1, 0, 40, 49401, "殺傷力が高いが、大変重いため速度が遅い武器。"
			, 1, 1, 4.1f, false, 20, 10, 1.2f, 3, 180));
		ITEMDIC.Add("0054", new ITEM_C("0054", "ウォーリアーソード",
			3, 1, 0, 50, 65603, "戦士御用達の剣。"
			, 1, 1, 4.6f, false, 20, 10, 1.2f, 4, 175));
		ITEMDIC.Add("0055", new ITEM_C("0055", "オーラーブレード",
			3, 1, 0, 58, 75107, "熟達の剣士が使う剣。"
			, 1, 1, 4.8f, false, 20, 12, 1.1f, 4, 175));
		ITEMDIC.Add("0056", new ITEM_C("0056", "ホーリーブレード",
			3, 1, 0, 70, 79242, "聖騎士の使う剣。"
			, 1, 1, 5.4f, false, 25, 20, 1f, 5, 160));
		ITEMDIC.Add("0057", new ITEM_C("0057", "フレイムタン",
			4, 1, 0, 88, 98708, "炎を象った橙色の剣。"
			, 1, 1, 6.1f, false, 20, 12, 1f, 6, 165));
		ITEMDIC.Add("0058", new ITEM_C("0058", "魔封剣",
			4, 1, 0, 104, 95014, "強い魔力が封じ込められている剣。"
			, 1, 1, 7.2f, false, 26, 10, 1.1f, 7, 160));
		ITEMDIC.Add("0059", new ITEM_C("0059", "破砕剣",
			4, 1, 0, 120, 124006, "破壊力に重点を置いた巨大な剣。"
			, 1, 1, 8.5f, false, 20, 25, 1.3f, 8, 140));
		ITEMDIC.Add("0060", new ITEM_C("0060", "キラーネイル",
			5, 1, 0, 101, 121000, "爪のような形になっている剣。鋭い斬撃を繰り出せる。"
			, 1, 1, 8.8f, false, 7, 45, 0.9f, 8, 100));
		ITEMDIC.Add("0061", new ITEM_C("0061", "バジリスク",
			5, 1, 0, 127, 136000, "強力な毒が塗り込んである斧。"
			, 1, 1, 10.5f, false, 8, 30, 1.1f, 9, 100));
		ITEMDIC.Add("0062", new ITEM_C("0062", "オーガハンマー",
			5, 1, 0, 238, 157000, "破壊力がとても高いハンマー。"
			, 1, 1, 12.9f, false, 3, 200, 1.8f, 9, 100));
		ITEMDIC.Add("0063", new ITEM_C("0063", "ククリナイフ",
			4, 1, 0, 88, 162000, "軽さに重きを置いた暗殺用ナイフ。"
			, 1, 1, 7.8f, false, 23, 25, 0.8f, 10, 100));
		ITEMDIC.Add("0064", new ITEM_C("0064", "大切断",
			5, 1, 0, 182, 162420, "殺人鬼が持つ、骨をも断ち切る大剣。"
			, 1, 1, 11f, false, 9, 30, 1.2f, 11, 100));
		ITEMDIC.Add("0065", new ITEM_C("0065", "フォーススティック",
			4, 1, 0, 150, 163610, "不思議なパワーを纏った、細身の剣。"
			, 1, 1, 9.4f, false, 5, 100, 1f, 12, 100));
		ITEMDIC.Add("0066", new ITEM_C("0066", "パワースイング",
			6, 1, 0, 321, 191350, "一振りで爆発的な衝撃を生む大剣。"
			, 1, 1, 16.1f, false, 20, 45, 2.2f, 13, 100));
		ITEMDIC.Add("0067", new ITEM_C("0067", "ポイズンネスト",
			6, 1, 0, 5, 231300, "毒々しい装飾の剣。呪いの瘴気が渦巻いている。"
			, 1, 1, 6f, false, 15, 1, 1.2f, 13, 65));
		ITEMDIC.Add("0068", new ITEM_C("0068", "アイススライサー",
			5, 1, 0, 229, 261350, "冷気がほとばしっている剣。"
			, 1, 1, 14.5f, false, 29, 70, 1.4f, 14, 60));
		ITEMDIC.Add("0069", new ITEM_C("0069", "刀光剣影",
			6, 1, 0, 250, 382220, "殺気がみなぎっている。"
			, 1, 1, 11.6f, false, 36, 10, 1.1f, 15, 55));
		ITEMDIC.Add("0070", new ITEM_C("0070", "隼",
			6, 1, 0, 40, 411120, "一瞬のうちに敵を2度切り裂ける剣。"
			, 1, 1, 4.3f, false, 11, 1, 0.9f, 17, 55));
		ITEMDIC.Add("0071", new ITEM_C("0071", "追撃の斧",
			6, 1, 0, 366, 481350, "威力が高いが、重すぎるが故になかなか命中しない斧。"
			, 1, 1, 16.2f, false, 5, -180, 1.4f, 16, 50));
		ITEMDIC.Add("0072", new ITEM_C("0072", "ブラッディソード",
			6, 1, 0, 90, 449900, "血塗られた剣。敵の血を吸い取る効果がある。"
			, 1, 1, 9.1f, false, 14, 2, 1.3f, 17, 50));
		ITEMDIC.Add("0073", new ITEM_C("0073", "ハルバート",
			7, 1, 0, 462, 412006, "攻撃がヒットすると全身の骨が砕け散る。"
			, 1, 1, 19.1f, false, 8, 20, 2.5f, 17, 45));
		ITEMDIC.Add("0074", new ITEM_C("0074", "ポセイドン",
			8, 1, 0, 309, 450401, "海の怒りが込められた剣。"
			, 1, 1, 10.8f, false, 22, 30, 1.3f, 18, 45));
		ITEMDIC.Add("0075", new ITEM_C("0075", "デストロイ",
			8, 1, 0, 339, 420200, "かつて破壊の限りを尽くした暴君が所持していた武器。"
			, 1, 1, 11.2f, false, 9, 40, 1.3f, 18, 40));
		ITEMDIC.Add("0076", new ITEM_C("0076", "クナイ",
			7, 1, 0, 170, 463948, "忍者が好んで使う武器。非常に軽い材質で作られている。"
			, 1, 1, 9.1f, false, 7, 100, 0.9f, 19, 30));
		ITEMDIC.Add("0077", new ITEM_C("0077", "マーダータスク",
			7, 1, 0, 330, 580040, "鋸状の刃を持つ、殺傷力の高い武器。"
			, 1, 1, 12.1f, false, 9, 50, 1.3f, 20, 25));
		ITEMDIC.Add("0078", new ITEM_C("0078", "魔神の斧",
			8, 1, 0, 533, 1010000, "魔神が持つ斧。非常に威力が高いが命中率が低い。"
			, 1, 1, 24.4f, false, 5, -350, 1.6f, 20, 30));
		ITEMDIC.Add("0079", new ITEM_C("0079", "グランドピアノ",
			9, 1, 0, 500, 17000000, "予想外のものを武器にしてみた。これで殴られたら痛そうだ。"
			, 1, 1, 18f, false, 9, 100, 1.6f, 30, 3));
		ITEMDIC.Add("0080", new ITEM_C("0080", "エクスカリバー",
			10, 1, 0, 1000, 42000000, "この剣を手にした瞬間、剣聖の名を欲しいがままにした。"
			, 1, 1, 40f, false, 9, 255, 1f, 30, 1));
		ITEMDIC.Add("0081", new ITEM_C("0081", "斬月",
			8, 1, 0, 397, 1105635, "月が斬れそうな程の鎌風を起こす剣。"
			, 1, 1, 16.8f, false, 29, 120, 1.4f, 30, 3));
		ITEMDIC.Add("0082", new ITEM_C("0082", "バンデッド",
			9, 1, 0, 150, 1122237, "大盗賊が使用したと言われる最速の短剣。"
			, 1, 1, 14.1f, false, 35, 2, 0.6f, 30, 3));
		ITEMDIC.Add("0083", new ITEM_C("0083", "白兵戦",
			8, 1, 0, 400, 1210300, "敵の攻撃を見切り、すかさず反撃する。"
			, 1, 1, 17.4f, false, 36, 50, 1.1f, 30, 3));
		ITEMDIC.Add("0084", new ITEM_C("0084", "ホークアイ",
			8, 1, 0, 210, 1246700, "敵に攻撃を命中させることのみに特化した剣。"
			, 1, 1, 13f, false, 5, 470, 1.2f, 30, 4));
		ITEMDIC.Add("0085", new ITEM_C("0085", "ラグナロク",
			10, 1, 0, 1000, 42000000, "エクスカリバーと対を成す、時空ごと切り裂く伝説の剣。"
			, 1, 1, 40f, false, 9, 265, 1.1f, 30, 1));
		//呪いの武器
		ITEMDIC.Add("3000", new ITEM_C("3000", "パワーソード",
			3, 1, 0, 60, 30002, "力持ちの戦士が使う剣。"
			, 1, 1, 2.1f, false, 20, 5, 1.1f, 3, 200));
		// This weapon group also carries 0 in the fifth argument.
		ITEMDIC.Add("3001", new ITEM_C("3001", "ウィンドブレード",
			3, 1, 0, 70, 32300, "風の精霊が宿る剣。"
			, 1, 1, 2.4f, false, 41, 50, 1f, 4, 200));
		ITEMDIC.Add("3002", new ITEM_C("3002", "ファイアソード",
			3, 1, 0, 99, 44200, "なんだかちょっと熱い剣。"
			, 1, 1, 3.2f, false, 42, 40, 1.1f, 5, 200));
		ITEMDIC.Add("3003", new ITEM_C("3003", "斬魔刀",
			3, 1, 0, 128, 65200, "魔族とかにダメージが与えられそうな剣。"
			, 1, 1, 3.8f, false, 44, 1, 1.2f, 7, 200));
		ITEMDIC.Add("3004", new ITEM_C("3004", "脱獄囚",
			3, 1, 0, 166, 66200, "とある城に囚われていた死刑囚が逃走の際所持していた剣。"
			, 1, 1, 4.2f, false, 48, 5, 1.2f, 12, 150));
		ITEMDIC.Add("3005", new ITEM_C("3005", "閃光烈剣",
			3, 1, 0, 210, 67700, "斬撃が光って見える剣。"
			, 1, 1, 4.6f, false, 28, 1, 1.4f, 15, 200));
		//特殊アイテム
		ITEMDIC.Add("0090", new ITEM_C("0090", "おにくぶれ～ど",
			4, 1, 0, 29, 292929, "戦うことも出来るし、お腹が減ったら食べることも出来るパーフェクトな剣。"
			, 1, 1, 2.9f, false, 25, 250, 1.29f, 99, 0));
		// The group's IDs run from 0090 to 0100.
		ITEMDIC.Add("0091", new ITEM_C("0091", "甘刀わたあめ",
			5, 1, 0, 40, 840000, "モンスターがわたあめに気を取られている間に逃げることが可能である！"
			, 1, 1, 6.9f, false, 7, 100, 1f, 99, 0));
		ITEMDIC.Add("0092", new ITEM_C("0092", "弁刀エビフライ",
			6, 1, 0, 78, 1050000, "巨大エビフライで敵をぺちぺちすることが可能である！"
			, 1, 1, 7.8f, false, 14, 1, 1.1f, 99, 0));
		ITEMDIC.Add("0093", new ITEM_C("0093", "デュランダル",
			7, 1, 0, 265, 2200000, "血の紋様が装飾された片手剣。"
			, 1, 1, 16.4f, false, 21, 40, 1.2f, 20, 10));
		ITEMDIC.Add("0094", new ITEM_C("0094", "サクリファイス",
			8, 1, 0, 127, 2557000, "斬りつけるたびに敵の魂を吸い取る呪われた剣。"
			, 1, 1, 8.1f, false, 15, 1, 0.9f, 20, 15));
		ITEMDIC.Add("0095", new ITEM_C("0095", "ジュエルテイカー",
			8, 1, 0, 170, 4222000, "光り輝く剣。とても高価。"
			, 1, 1, 16.1f, false, 31, 5, 1.2f, 99, 0));
		ITEMDIC.Add("0096", new ITEM_C("0096", "チリジラデンカザリツルギ",
			9, 1, 0, 764, 6643300, "大昔に作られた、いわく付きの妖刀。使用者をも蝕む呪いを秘めており大変危険。"
			, 1, 1, 24.3f, false, 25, -400, 1.2f, 99, 0));
		ITEMDIC.Add("0100", new ITEM_C("0100", "雨",
			10, 1, 0, 2400, 216000000, "六天宝の一つ。雨音が響き渡っている。"
			, 0, 1, 61.5f, false, 37, 370, 1f, 99, 0));
		//防具
		ITEMDIC.Add("0101", new ITEM_C("0101", "皮の鎧",
			1, 1, 1, 15, 2700, "皮で構成された初級者用鎧。"
			, 1, 1, 1f, false, 0, 0, 1f, 1, 200));
		// The body armour group carries 1 in the fifth argument, the slot that adds to DEF.
		ITEMDIC.Add("0102", new ITEM_C("0102", "鉄の鎧",
			2, 1, 1, 24, 9000, "鉄で構成された鎧。"
			, 1, 1, 1.5f, false, 4, 5, 1f, 2, 200));
		ITEMDIC.Add("0103", new ITEM_C("0103", "鋼鉄の鎧",
			2, 1, 1, 36, 38000, "とても固い鎧。"
			, 1, 1, 2f, false, 4, 8, 1f, 3, 190));
		ITEMDIC.Add("0104", new ITEM_C("0104", "メタルアーマー",
			3, 1, 1, 50, 65000, "防御力がとても高い鎧。"
			, 1, 1, 2.4f, false, 4, 12, 1f, 4, 140));
		ITEMDIC.Add("0105", new ITEM_C("0105", "ゴールドアーマー",
			4, 1, 1, 62, 92000, "貴重な鎧。"
			, 1, 1, 3f, false, 22, 10, 1f, 6, 110));
		ITEMDIC.Add("0106", new ITEM_C("0106", "ガイアアーマー",
			4, 1, 1, 81, 98000, "非常に固い鎧。"
			, 1, 1, 3.5f, false, 22, 20, 1f, 8, 100));
		ITEMDIC.Add("0107", new ITEM_C("0107", "プラチナアーマー",
			5, 1, 1, 105, 125000, "名工が作成した最高級の鎧。"
			, 1, 1, 4.2f, false, 10, 20, 1f, 9, 100));
		ITEMDIC.Add("0108", new ITEM_C("0108", "ダイヤモンドアーマー",
			5, 1, 1, 120, 126500, "ダイヤモンドで構成された鎧。"
			, 1, 1, 5f, false, 10, 40, 1f, 11, 80));
		ITEMDIC.Add("0109", new ITEM_C("0109", "アサシンローブ",
			5, 1, 1, 20, 146100, "暗殺者が身にまとう服。"
			, 1, 1, 3.4f, false, 6, 100, 1f, 9, 60));
		ITEMDIC.Add("0110", new ITEM_C("0110", "毒蛾の鎧",
			5, 1, 1, 81, 192300, "毒蛾を象った鎧。"
			, 1, 1, 3.2f, false, 21, 12, 1f, 11, 15));
		ITEMDIC.Add("0111", new ITEM_C("0111", "赤追",
			5, 1, 1, 130, 227200, "返り血で染まった曰く付きの鎧。"
			, 1, 1, 5.4f, false, 23, 10, 1f, 13, 60));
		ITEMDIC.Add("0112", new ITEM_C("0112", "凡人の底力",
			7, 1, 1, 160, 240000, "いかなる凡人であっても底無しの努力を以てすれば、天才に迫ることが可能である。"
			, 1, 1, 6.1f, false, 12, 30, 1f, 16, 45));
		ITEMDIC.Add("0113", new ITEM_C("0113", "ブレイブオーラ",
			7, 1, 1, 145, 260004, "勇者の意志が宿った服。"
			, 1, 1, 6.4f, false, 43, 2, 1f, 18, 45));
		ITEMDIC.Add("0120", new ITEM_C("0120", "ピースキーパー",
			6, 1, 1, 96, 286100, "平和維持軍が着用する鉄壁の鎧。"
			, 1, 1, 8.1f, false, 5, 100, 1f, 14, 48));
		ITEMDIC.Add("0121", new ITEM_C("0121", "死神のローブ",
			7, 1, 1, 1, 444444, "死神が宿る恐ろしいローブ。"
			, 1, 1, 2.1f, false, 14, 1, 1f, 19, 50));
		ITEMDIC.Add("0130", new ITEM_C("0130", "明鏡止水",
			7, 1, 1, 153, 476000, "一点の曇りもなく磨かれた美しい鎧。"
			, 1, 1, 10f, false, 46, 1, 1f, 19, 45));
		ITEMDIC.Add("0131", new ITEM_C("0131", "大胆不敵",
			8, 1, 1, 180, 625000, "強大な敵の前でも屈しない戦士が身に付ける鎧。"
			, 1, 1, 11.8f, false, 1, 2500, 1f, 20, 40));
		ITEMDIC.Add("0132", new ITEM_C("0132", "エクスプローラー",
			8, 1, 1, 50, 642000, "死を恐れずに立ち向かった、ある冒険者の記録。"
			, 1, 1, 5.5f, false, 12, 75, 1f, 20, 15));
		ITEMDIC.Add("0140", new ITEM_C("0140", "騎士道精神",
			8, 1, 1, 100, 635000, "騎士が好んで身に付ける鎧。"
			, 1, 1, 10.9f, false, 45, 2, 1f, 20, 10));
		ITEMDIC.Add("0141", new ITEM_C("0141", "マテリアルハンター",
			9, 1, 1, 0, 1233305, "素材を多く獲得するためだけに重きを置いたローブ。"
			, 1, 1, 1.7f, false, 30, 1, 1f, 25, 20));
		ITEMDIC.Add("0142", new ITEM_C("0142", "捨て身の覚悟",
			10, 1, 1, -1000, 1129002, "決死の覚悟で敵を殲滅すべく、生存を計算から除外した。"
			, 1, 1, 3.5f, false, 9, 400, 1f, 26, 20));
		ITEMDIC.Add("0143", new ITEM_C("0143", "アザゼルの鎧",
			10, 1, 1, 151, 1391255, "堕天使アザゼルの力をまとった伝説の鎧。"
			, 1, 1, 11.5f, false, 44, 3, 1f, 28, 20));
		ITEMDIC.Add("0144", new ITEM_C("0144", "アンノウン・ディフィート",
			10, 1, 1, 300, 1460000, "敗北を知らない最強の名将が装備していた鎧。"
			, 1, 1, 15f, false, 17, 100, 1f, 29, 10));
		ITEMDIC.Add("0149", new ITEM_C("0149", "風",
			10, 1, 1, 440, 158300000, "六天宝の一つ。微かに風が舞っている。"
			, 0, 1, 23f, false, 45, 5, 1f, 99, 0));
		//呪いの防具
		ITEMDIC.Add("3500", new ITEM_C("3500", "フォースアーマー",
			3, 1, 1, 75, 55040, "なんだか力がみなぎる鎧。"
			, 1, 1, 1.3f, false, 20, 10, 1f, 4, 200));
		// This armour group also carries 1 in the fifth argument.
		ITEMDIC.Add("3501", new ITEM_C("3501", "エナジーメイル",
			4, 1, 1, 88, 62040, "限界を超える力を出せそうな鎧。"
			, 1, 1, 2f, false, 29, 40, 1f, 6, 200));
		ITEMDIC.Add("3502", new ITEM_C("3502", "呪縛",
			4, 1, 1, 93, 78000, "呪いが宿った鎧。"
			, 1, 1, 2.4f, false, 41, 100, 1f, 8, 200));
		ITEMDIC.Add("3503", new ITEM_C("3503", "ハードディティール",
			5, 1, 1, 119, 85060, "名工により細部まで凝られた鎧。"
			, 1, 1, 2.7f, false, 37, 30, 1f, 9, 200));
		ITEMDIC.Add("3504", new ITEM_C("3504", "グラディエーター",
			5, 1, 1, 134, 97220, "剣闘士の鎧。"
			, 1, 1, 3.3f, false, 43, 1, 1f, 11, 200));
		//防具(帽子)
		ITEMDIC.Add("0150", new ITEM_C("0150", "皮の帽子",
			1, 1, 2, 5, 3300, "皮で構成された初級者用帽子。"
			, 1, 1, 1f, false, 0, 0, 1f, 1, 200));
		// Hats carry 2, the second slot that adds to DEF.
		ITEMDIC.Add("0151", new ITEM_C("0151", "木の兜",
			1, 1, 2, 12, 6500, "木で構成された兜。"
			, 1, 1, 1.2f, false, 0, 0, 1f, 2, 200));
		ITEMDIC.Add("0152", new ITEM_C("0152", "鉄の兜",
			2, 1, 2, 19, 11700, "鉄で構成された兜。"
			, 1, 1, 1.8f, false, 0, 0, 1f, 3, 150));
		ITEMDIC.Add("0153", new ITEM_C("0153", "鋼鉄の兜",
			2, 1, 2, 27, 16200, "鋼鉄で構成されたちょっと重めな兜。"
			, 1, 1, 2.1f, false, 4, 10, 1f, 4, 140));
		ITEMDIC.Add("0154", new ITEM_C("0154", "シルバーヘルム",
			2, 1, 2, 35, 29340, "警備兵が装備する兜。"
			, 1, 1, 2.6f, false, 4, 15, 1f, 5, 120));
		ITEMDIC.Add("0155", new ITEM_C("0155", "ジャイアントヘルム",
			3, 1, 2, 39, 42620, "傭兵が装備する兜。"
			, 1, 1, 2.8f, false, 22, 10, 1f, 7, 100));
		ITEMDIC.Add("0156", new ITEM_C("0156", "ダイヤモンドヘルム",
			4, 1, 2, 46, 82200, "ダイヤモンドで構成された兜。"
			, 1, 1, 3.2f, false, 15, 2, 1f, 9, 30));
		ITEMDIC.Add("0160", new ITEM_C("0160", "レアメタルヘルム",
			4, 1, 2, 33, 137700, "希少な金属で構成された兜。"
			, 1, 1, 4.1f, false, 17, 20, 1f, 11, 50));
		ITEMDIC.Add("0161", new ITEM_C("0161", "ソルジャーメット",
			5, 1, 2, 44, 194703, "肩まで覆い尽くせる大きい兜。"
			, 1, 1, 5f, false, 18, 22, 1f, 12, 50));
		ITEMDIC.Add("0162", new ITEM_C("0162", "烏天狗",
			6, 1, 2, 66, 244703, "烏天狗のような見た目の兜。"
			, 1, 1, 5.2f, false, 25, 60, 1f, 13, 50));
		ITEMDIC.Add("0163", new ITEM_C("0163", "王族兵",
			6, 1, 2, 68, 341405, "王の護衛隊が装備する兜。"
			, 1, 1, 5.3f, false, 22, 15, 1f, 14, 50));
		ITEMDIC.Add("0164", new ITEM_C("0164", "呪いのマスク",
			6, 1, 2, 1, 366666, "呪いの力を借りることができる兜。"
			, 1, 1, 3.4f, false, 20, 34, 1f, 15, 50));
		ITEMDIC.Add("0165", new ITEM_C("0165", "インテリハット",
			5, 1, 2, 5, 468000, "身に付けると色んなアイディアが湧いてくる凄い帽子。"
			, 1, 1, 4f, false, 21, 28, 1f, 16, 50));
		ITEMDIC.Add("0166", new ITEM_C("0166", "背水の陣",
			7, 1, 2, 1, 848000, "絶体絶命の窮地に追い込まれた者達の命知らずな猛攻。"
			, 1, 1, 2f, false, 29, 100, 1f, 17, 50));
		ITEMDIC.Add("0170", new ITEM_C("0170", "先見の明",
			7, 1, 2, 62, 625000, "未来を見据えて時代を切り開く見識。"
			, 1, 1, 6f, false, 21, 34, 1f, 18, 30));
		ITEMDIC.Add("0172", new ITEM_C("0172", "疾風のバンダナ",
			8, 1, 2, 2, 965000, "身に付けると素早く動けるようになる不思議なバンダナ。"
			, 1, 1, 3f, false, 35, 2, 1f, 19, 35));
		ITEMDIC.Add("0173", new ITEM_C("0173", "崩れた王政",
			9, 1, 2, 40, 1200000, "かつて絶対的な権力を握っていた王の遺品。"
			, 1, 1, 7.5f, false, 19, 50, 1f, 20, 35));
		ITEMDIC.Add("0174", new ITEM_C("0174", "ザ・ガーディアン",
			10, 1, 2, 150, 1340000, "鉄壁の防御を誇る、最強と謳われる兜。"
			, 1, 1, 10.5f, false, 10, 120, 1f, 20, 35));
		ITEMDIC.Add("0175", new ITEM_C("0175", "裏切った気狂い",
			9, 1, 2, 3, 1540000, "憎しみのオーラに包まれた、古びたバンダナ。"
			, 1, 1, 4f, false, 9, 80, 1f, 20, 15));
		ITEMDIC.Add("0199", new ITEM_C("0199", "雪",
			10, 1, 2, 380, 85000000, "六天宝の一つ。雪が静かに降り続いている。"
			, 0, 1, 20f, false, 26, 200, 1f, 99, 0));
		ITEMDIC.Add("4000", new ITEM_C("4000", "バトルヘルム",
			3, 1, 2, 41, 30340, "手軽に使える戦闘用兜。"
			, 1, 1, 2.1f, false, 9, 10, 1f, 3, 150));
		// The 4000-range hats also carry 2.
		ITEMDIC.Add("4001", new ITEM_C("4001", "開拓者",
			3, 1, 2, 15, 40620, "その昔、地図1枚を頼りにあらゆる土地を開拓して回ったという。"
			, 1, 1, 1.8f, false, 19, 50, 1f, 5, 150));
		ITEMDIC.Add("4002", new ITEM_C("4002", "ソウルニット",
			4, 1, 2, 46, 69200, "魂を込めた糸によって紡がれたニット帽。"
			, 1, 1, 2.6f, false, 48, 5, 1f, 10, 150));
		ITEMDIC.Add("4003", new ITEM_C("4003", "反乱軍",
			4, 1, 2, 33, 105000, "国家に反旗を翻した軍勢。"
			, 1, 1, 3.6f, false, 36, 25, 1f, 14, 150));
		ITEMDIC.Add("4004", new ITEM_C("4004", "ハンティングホーク",
			5, 1, 2, 44, 140000, "鷹の目の如き命中率を誇った狩人達がいた。"
			, 1, 1, 2.5f, false, 5, 120, 1f, 16, 100));
		//防具(グローブ)
		ITEMDIC.Add("0200", new ITEM_C("0200", "皮のグローブ",
			1, 1, 3, 6, 3300, "皮で構成された初級者用グローブ。"
			, 1, 1, 1f, false, 0, 0, 1f, 1, 200));
		// Gloves carry 3, the slot that adds to HIT.
		ITEMDIC.Add("0201", new ITEM_C("0201", "鉄のグローブ",
			2, 1, 3, 14, 6600, "鉄で構成されたグローブ。"
			, 1, 1, 2.2f, false, 10, 5, 1f, 2, 180));
		ITEMDIC.Add("0202", new ITEM_C("0202", "メタルグローブ",
			2, 1, 3, 25, 25500, "メタルコーディングされたグローブ。"
			, 1, 1, 3.1f, false, 10, 10, 1f, 3, 160));
		ITEMDIC.Add("0203", new ITEM_C("0203", "オーラグローブ",
			3, 1, 3, 37, 36700, "闘魂のオーラが漂うグローブ。"
			, 1, 1, 3.7f, false, 35, 1, 1f, 5, 150));
		ITEMDIC.Add("0204", new ITEM_C("0204", "キラーグローブ",
			3, 1, 3, 47, 50923, "戦闘を好むローグが装着するグローブ。"
			, 1, 1, 4f, false, 35, 1, 1f, 7, 120));
		ITEMDIC.Add("0205", new ITEM_C("0205", "フォースハンド",
			4, 1, 3, 54, 66309, "装着すると気力が湧いてくるグローブ。"
			, 1, 1, 4.6f, false, 35, 1, 1f, 9, 110));
		ITEMDIC.Add("0206", new ITEM_C("0206", "スピードハンド",
			4, 1, 3, 10, 110202, "装着すると素早く手が動くグローブ。"
			, 1, 1, 1.7f, false, 35, 2, 1f, 11, 110));
		ITEMDIC.Add("0207", new ITEM_C("0207", "クルセイダー",
			5, 1, 3, 70, 99694, "政府に反旗を翻した軍隊が考案した丈夫な手袋。"
			, 1, 1, 5.2f, false, 4, 108, 1f, 12, 100));
		ITEMDIC.Add("0210", new ITEM_C("0210", "盗賊の籠手",
			5, 1, 3, 43, 102650, "盗賊が装備する籠手。"
			, 1, 1, 3.5f, false, 35, 2, 1f, 12, 90));
		ITEMDIC.Add("0211", new ITEM_C("0211", "指切り",
			6, 1, 3, 51, 120650, "裏切られた約束。"
			, 1, 1, 5.1f, false, 7, 80, 1f, 14, 70));
		ITEMDIC.Add("0212", new ITEM_C("0212", "リフレインフォーミュラ",
			7, 1, 3, 56, 162160, "瘴気がただよう手袋。"
			, 1, 1, 6.7f, false, 3, 140, 1f, 16, 70));
		ITEMDIC.Add("0220", new ITEM_C("0220", "バーストトリガー",
			7, 1, 3, 60, 324000, "素早く攻撃を繰り出すための、達人のグローブ。"
			, 1, 1, 6.5f, false, 35, 2, 1f, 18, 50));
		ITEMDIC.Add("0221", new ITEM_C("0221", "ボルトドライブ",
			7, 1, 3, 80, 470000, "稲妻の如く攻撃を繰り出すことが出来る。"
			, 1, 1, 7.2f, false, 35, 3, 1f, 20, 35));
		ITEMDIC.Add("0222", new ITEM_C("0222", "クイックハリー",
			7, 1, 3, 20, 642160, "慌てず、ただただ機敏であれ。"
			, 1, 1, 4.5f, false, 35, 4, 1f, 20, 15));
		ITEMDIC.Add("0223", new ITEM_C("0223", "アロー・リンケージ",
			8, 1, 3, 150, 812160, "かつて、圧倒的な命中率を誇っていた弓の名手。"
			, 1, 1, 10.5f, false, 5, 125, 1f, 20, 10));
		ITEMDIC.Add("0224", new ITEM_C("0224", "グローブ・オブ・ナイトメア",
			10, 1, 3, 80, 1149750, "命を吸い取る漆黒のグローブ。"
			, 1, 1, 9.8f, false, 14, 5, 1f, 20, 5));
		ITEMDIC.Add("0249", new ITEM_C("0249", "雷",
			10, 1, 3, 290, 46000000, "六天宝の一つ。雷が轟いている。"
			, 0, 1, 26.4f, false, 35, 6, 1f, 99, 0));
		//防具(靴)
		ITEMDIC.Add("0250", new ITEM_C("0250", "皮の靴",
			1, 1, 4, 6, 4250, "皮で構成された初級者用の靴。"
			, 1, 1, 1f, false, 0, 0, 1f, 1, 200));
		// Shoes carry 4, the slot that adds to AVOID.
		ITEMDIC.Add("0251", new ITEM_C("0251", "鉄の靴",
			2, 1, 4, 14, 7570, "鉄で構成された靴。"
			, 1, 1, 2f, false, 10, 8, 1f, 3, 200));
		ITEMDIC.Add("0252", new ITEM_C("0252", "メタルシューズ",
			3, 1, 4, 25, 11500, "メタルコーディングされた靴。"
			, 1, 1, 3f, false, 10, 13, 1f, 5, 170));
		ITEMDIC.Add("0253", new ITEM_C("0253", "スカイシューズ",
			3, 1, 4, 39, 20200, "空が飛べそうなくらい軽い靴。"
			, 1, 1, 4.5f, false, 6, 30, 1f, 7, 125));
		ITEMDIC.Add("0254", new ITEM_C("0254", "ゴールドシューズ",
			3, 1, 4, 28, 30500, "金色に光った靴。"
			, 1, 1, 3.4f, false, 13, 10, 1f, 9, 125));
		ITEMDIC.Add("0255", new ITEM_C("0255", "プラチナシューズ",
			3, 1, 4, 34, 35500, "プラチナを使った高価な靴。"
			, 1, 1, 3.7f, false, 4, 32, 1f, 12, 125));
		ITEMDIC.Add("0256", new ITEM_C("0256", "傭兵の靴",
			3, 1, 4, 42, 38214, "傭兵が履く靴。"
			, 1, 1, 3.9f, false, 20, 8, 1f, 13, 125));
		ITEMDIC.Add("0260", new ITEM_C("0260", "ラピッドステップ",
			5, 1, 4, 65, 96500, "盗賊が好んで履く、軽くて丈夫な靴。"
			, 1, 1, 6f, false, 35, 1, 1f, 15, 60));
		ITEMDIC.Add("0261", new ITEM_C("0261", "プロブレムチャンス",
			5, 1, 4, 50, 111600, "困難とは、得てしてチャンスにもなり得るのである。"
			, 1, 1, 5.7f, false, 24, 25, 1f, 17, 60));
		ITEMDIC.Add("0262", new ITEM_C("0262", "ハインツの絶望",
			5, 1, 4, 48, 121104, "冒険家ハインツは、友を救えなかった。"
			, 1, 1, 5.9f, false, 20, 18, 1f, 19, 50));
		ITEMDIC.Add("0270", new ITEM_C("0270", "フレアズック",
			6, 1, 4, 33, 143800, "炎を象った丈夫な靴。"
			, 1, 1, 6.5f, false, 20, 20, 1f, 20, 40));
		ITEMDIC.Add("0271", new ITEM_C("0271", "サイコパス",
			6, 1, 4, 37, 162440, "冷徹で非情、しかし極めて優秀な人間をサイコパスと呼んだ。"
			, 1, 1, 6.8f, false, 14, 1, 1f, 20, 30));
		ITEMDIC.Add("0272", new ITEM_C("0272", "ブーストクラッカー",
			6, 1, 4, 0, 180800, "回避率が落ちる代わりに、破壊力を重視した。"
			, 1, 1, 0.8f, false, 11, 1, 1f, 28, 30));
		ITEMDIC.Add("0273", new ITEM_C("0273", "メタルゴーレム",
			6, 1, 4, 5, 221364, "圧倒的防御力を誇る靴。"
			, 1, 1, 1.5f, false, 10, 90, 1f, 28, 40));
		ITEMDIC.Add("0274", new ITEM_C("0274", "フリッパーシューズ",
			6, 1, 4, 80, 225881, "水かきのような靴。回避率が高い。"
			, 1, 1, 8.1f, false, 6, 55, 1f, 28, 40));
		ITEMDIC.Add("0280", new ITEM_C("0280", "インビジブル",
			8, 1, 4, 64, 218499, "余りの足の速さに、残像しか視認できない。"
			, 1, 1, 7.5f, false, 35, 2, 1f, 28, 40));
		ITEMDIC.Add("0281", new ITEM_C("0281", "考える傀儡",
			9, 1, 4, 77, 224720, "主導権をアピールできるように作られた、禍々しい逸品。"
			, 1, 1, 7.8f, false, 21, 52, 1f, 28, 40));
		ITEMDIC.Add("0299", new ITEM_C("0299", "霧",
			7, 1, 4, 250, 49500000, "六天宝の一つ。辺りは霧に包まれている。"
			, 0, 1, 20.1f, false, 44, 5, 1f, 99, 0));
		//アクセサリー
		ITEMDIC.Add("0300", new ITEM_C("0300", "リング",
			1, 1, 5, 1, 11250, "普通の指輪。"
			, 1, 1, 0.3f, false, 0, 0, 1f, 1, 170));
		// Accessories carry 5, the slot that adds to bonus damage.
		ITEMDIC.Add("0301", new ITEM_C("0301", "アイアンリング",
			1, 1, 5, 10, 13400, "鉄で作られた指輪。"
			, 1, 1, 0.5f, false, 10, 10, 1f, 3, 130));
		ITEMDIC.Add("0302", new ITEM_C("0302", "フェアリーリング",
			2, 1, 5, 15, 21800, "妖精の指輪。"
			, 1, 1, 0.6f, false, 2, 300, 1f, 6, 95));
		ITEMDIC.Add("0303", new ITEM_C("0303", "アイスローズ",
			3, 1, 5, 22, 52200, "氷を象った指輪。"
			, 1, 1, 1f, false, 21, 20, 1f, 9, 75));
		ITEMDIC.Add("0304", new ITEM_C("0304", "スターフラグメント",
			3, 1, 5, 14, 52300, "星の欠片が取り付けてある指輪。"
			, 1, 1, 1.2f, false, 13, 10, 1f, 12, 75));
		ITEMDIC.Add("0305", new ITEM_C("0305", "パープルメタル",
			4, 1, 5, 20, 59380, "非常に硬い金属で作られた指輪。"
			, 1, 1, 1.3f, false, 10, 30, 1f, 14, 65));
		ITEMDIC.Add("0306", new ITEM_C("0306", "ラッキーベル",
			5, 1, 5, 22, 115555, "身に付けると幸運が訪れると言われるベル。"
			, 1, 1, 1.4f, false, 24, 25, 1f, 15, 55));
		ITEMDIC.Add("0310", new ITEM_C("0310", "淀んだ形象石の首飾り",
			6, 1, 5, 25, 594200, "形象石で構成された首飾り。"
			, 1, 1, 1.7f, false, 12, 20, 1f, 17, 15));
		ITEMDIC.Add("0311", new ITEM_C("0311", "輝く精霊石の首飾り",
			6, 1, 5, 14, 634200, "精霊石で構成された首飾り。"
			, 1, 1, 2f, false, 17, 35, 1f, 19, 25));
		ITEMDIC.Add("0312", new ITEM_C("0312", "達人の戦闘指南書",
			7, 1, 5, 16, 863400, "精霊石で構成された首飾り。"
			, 1, 1, 2.1f, false, 3, 100, 1f, 20, 25));
		ITEMDIC.Add("0313", new ITEM_C("0313", "タイムウォーカー",
			8, 1, 5, 25, 863400, "もう二度と過去の姿を取り戻すことはできない。"
			, 1, 1, 2.7f, false, 26, 50, 1f, 99, 25));
		ITEMDIC.Add("0314", new ITEM_C("0314", "融合する水晶",
			8, 1, 5, 28, 663400, "魔力を持った複数の水晶を散りばめて作成された指輪。"
			, 1, 1, 3f, false, 32, 2, 1f, 99, 25));
		ITEMDIC.Add("0320", new ITEM_C("0320", "記憶の五線譜",
			10, 1, 5, 120, 32746298, "忘却の彼方に葬り去られた、ある森の瞑想曲の記憶。"
			, 1, 1, 5f, false, 35, 2, 1f, 99, 1));
		ITEMDIC.Add("0350", new ITEM_C("0350", "虹",
			10, 1, 5, 115, 39500000, "六天宝の一つ。空に虹が架かっている。"
			, 0, 1, 4.9f, false, 11, 2, 1f, 99, 0));
		//呪いのアクセサリー
		ITEMDIC.Add("4500", new ITEM_C("4500", "ライトニングリング",
			2, 1, 5, 6, 15800, "電気を帯びた指輪。ビリビリして痛い。"
			, 1, 1, 0.6f, false, 8, 10, 1f, 4, 150));
		// The 4500-range accessories also carry 5.
		ITEMDIC.Add("4501", new ITEM_C("4501", "冥府のロザリオ",
			3, 1, 5, 10, 29200, "冥界の力を授かったロザリオ。"
			, 1, 1, 1f, false, 10, 10, 1f, 6, 150));
		ITEMDIC.Add("4502", new ITEM_C("4502", "ドローコール",
			3, 1, 5, 11, 36300, "禍々しい色をしたネックレス。"
			, 1, 1, 1.2f, false, 21, 10, 1f, 8, 150));
		ITEMDIC.Add("4503", new ITEM_C("4503", "パブリックカード",
			4, 1, 5, 8, 44220, "高級素材で作られた名刺。相手に斬撃を炸裂させる。"
			, 1, 1, 1.3f, false, 3, 25, 1f, 9, 150));
		ITEMDIC.Add("4504", new ITEM_C("4504", "カッターナイフ",
			4, 1, 5, 15, 64020, "護身用に持っておけば完璧な超高級カッターナイフ。"
			, 1, 1, 1.1f, false, 20, 10, 1f, 14, 150));
		//アイテム下地
		ITEMDIC.Add("6000", new ITEM_C("6000", "さびまくった剣",
			1, 1, 0, 1, 2, "えげつない程サビまくったクソの役にも立たない剣。ただの棒の方がマシ。"
			, 1, 1, 1f, false, 0, 0, 0.7f, 99, 200));
		// These three entries use slots 0, 1 and 2.
		ITEMDIC.Add("6001", new ITEM_C("6001", "ぼろ雑巾のような服",
			1, 1, 1, 1, 2, "ぼろっぼろに朽ち果てたゴミ以下の服。マジで終わってる。"
			, 1, 1, 1f, false, 0, 0, 1f, 99, 200));
		ITEMDIC.Add("6002", new ITEM_C("6002", "穴だらけの帽子",
			1, 1, 2, 1, 2, "穴が空きすぎてもはや帽子とは呼べない。雨とかも全く防げない。"
			, 1, 1, 1f, false, 0, 0, 1f, 99, 200));
	}
}
