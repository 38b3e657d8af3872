/*
 * Boots the main game scene, then acts as a shared helper object for later play. Unity runs Start
 * once. It loads the saved player record. It builds the item, pet, artifact, stage, experience and
 * shop tables kept in the static GSD and PLAYER_C stores. It caches scene objects and Resources
 * prefabs into GSD fields, hiding each window after finding it, and grants rewards for time spent
 * away. Start points GSD.COGL_SCRIPT at this component, and the other methods are reached through
 * it. Those methods spawn floating text and popups, roll random options and pets, refresh the pet,
 * artifact and shop panels, and build the daily merchant list. They also apply the hit-chance,
 * material-yield and revival rules to the shared state.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ContinueObject : MonoBehaviour
{
    //---------------------------------------------

    GameObject MBUFF = null; //dmタイム格納データ

    /// <summary>
    /// Set to true in Start only when the play record fails to load or the debug flag is on. Start
    /// reads it again near its end to grant the starting gear, by which point the item dictionary
    /// and inventory lists exist.
    /// </summary>
    bool syokai; //初回起動かどうか

    /// <summary>
    /// Runs the whole scene setup in one pass, and the order of its steps matters. Each table or
    /// list is created before the load call that fills it. BASE_STATUS_SET runs before HP and TP
    /// are clamped. Every window is looked up with GameObject.Find before it is deactivated,
    /// because Find cannot return an inactive object. The starter items are added only after the
    /// inventories exist, and SETUP_FLG is raised only at the very end.
    /// </summary>
    void Start()
    {
        // A failed load of the play record, or the debug flag, counts as a first launch. The
        // record is marked and saved at once so the next launch loads it, and syokai makes Start
        // hand out the starter items further down.
        if (!PLAYER_C.PL_AR_LOAD() || GSD.DEBUGFLG)
        {
            PLAYER_C.PL_ALREADY = 1;
            PLAYER_C.PL_SAVE();
            syokai = true;
        }

        //アイテム用の辞書の用意
        GSD.ITEMDIC = new Dictionary<string, ITEM_C>();
        GSD.ITEMDIC_ID = new List<string>();
        // ITEMSET and ITEMSETID fill the dictionary and id list created just above, which are new
        // and empty on every Start, so both must be assigned before these calls.
        GSD.ITEMSET();
        GSD.ITEMSETID();

        //ペット用辞書の用意
        GSD.PETDIC = new Dictionary<int, PET_C>();
        // PETSET fills the pet definitions before the pet inventory list is created and loaded, so
        // PETDIC already holds every definition when PET_INVLOAD reads the saved inventory.
        GSD.PETSET();
        GSD.PET_INV_GL = new List<PET_INV_C>();
        PLAYER_C.PET_INVLOAD();

        // Thirty zero slots are created before FLG_LOAD, so the loader has indices 0 to 29 to
        // write into. Any flag the loader does not write stays 0.
        GSD.FLG_LIST = new List<int>();
        for (int i = 0; i < 30; i++)
        {
            GSD.FLG_LIST.Add(0); //空の数値を入れ、0番目以外を利用率0にする
        }

        PLAYER_C.FLG_LOAD();

        //アーティファクト用リスト
        GSD.ARTIFACT_C_LIST = new List<ART_C>();
        // _artc gives each artifact a running id from 0 upward in the order added, so an
        // artifact's id equals its index in ARTIFACT_C_LIST. ARTWND_SET relies on this to pair
        // each entry with the count at the same index in ARTIFACT_LIST. The last argument is the
        // icon object, three per group from ART1 to ART10.
        int _artc = 0;

        GSD.ARTIFACT_C_LIST.Add(
            new ART_C(_artc, "体力のアーティファクト", 1, 1, GameObject.Find("ART1/artitem1")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
            new ART_C(_artc, "精神のアーティファクト", 2, 1, GameObject.Find("ART1/artitem2")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
     new ART_C(_artc, "攻撃のアーティファクト", 3, 1, GameObject.Find("ART1/artitem3")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
            new ART_C(_artc, "防御のアーティファクト", 4, 1, GameObject.Find("ART2/artitem1")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
     new ART_C(_artc, "命中のアーティファクト", 5, 1, GameObject.Find("ART2/artitem2")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
            new ART_C(_artc, "回避のアーティファクト", 6, 1, GameObject.Find("ART2/artitem3")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
            new ART_C(_artc, "耐久のアーティファクト", 1, 2, GameObject.Find("ART3/artitem1")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
     new ART_C(_artc, "祈りのアーティファクト", 2, 2, GameObject.Find("ART3/artitem2")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
         new ART_C(_artc, "力のアーティファクト", 3, 2, GameObject.Find("ART3/artitem3")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
       new ART_C(_artc, "守りのアーティファクト", 4, 2, GameObject.Find("ART4/artitem1")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
       new ART_C(_artc, "追い打ちのアーティファクト", 29, 2, GameObject.Find("ART4/artitem2")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
         new ART_C(_artc, "致命打のアーティファクト", 7, 1, GameObject.Find("ART4/artitem3")));
        _artc++;

        GSD.ARTIFACT_C_LIST.Add(
       new ART_C(_artc, "治療のアーティファクト", 34, 1, GameObject.Find("ART5/artitem1")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
    new ART_C(_artc, "毒抵抗のアーティファクト", 41, 1, GameObject.Find("ART5/artitem2")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
    new ART_C(_artc, "麻痺抵抗のアーティファクト", 42, 1, GameObject.Find("ART5/artitem3")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
            new ART_C(_artc, "体力自然治癒のアーティファクト", 37, 1, GameObject.Find("ART6/artitem1")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
 new ART_C(_artc, "精神自然治癒のアーティファクト", 38, 1, GameObject.Find("ART6/artitem2")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
           new ART_C(_artc, "回復のアーティファクト", 25, 1, GameObject.Find("ART6/artitem3")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
           new ART_C(_artc, "鉄壁のアーティファクト", 10, 1, GameObject.Find("ART7/artitem1")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
       new ART_C(_artc, "決定打のアーティファクト", 29, 1, GameObject.Find("ART7/artitem2")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
      new ART_C(_artc, "追撃のアーティファクト", 9, 1, GameObject.Find("ART7/artitem3")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
          new ART_C(_artc, "STRのアーティファクト", 20, 1, GameObject.Find("ART8/artitem1")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
        new ART_C(_artc, "INTのアーティファクト", 21, 1, GameObject.Find("ART8/artitem2")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
      new ART_C(_artc, "VITのアーティファクト", 22, 1, GameObject.Find("ART8/artitem3")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
     new ART_C(_artc, "DEXのアーティファクト", 23, 1, GameObject.Find("ART9/artitem1")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
    new ART_C(_artc, "LUKのアーティファクト", 24, 1, GameObject.Find("ART9/artitem2")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
    new ART_C(_artc, "経験のアーティファクト", 12, 1, GameObject.Find("ART9/artitem3")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
    new ART_C(_artc, "金運のアーティファクト", 13, 1, GameObject.Find("ART10/artitem1")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
    new ART_C(_artc, "限界精神のアーティファクト", 18, 1, GameObject.Find("ART10/artitem2")));
        _artc++;
        GSD.ARTIFACT_C_LIST.Add(
    new ART_C(_artc, "限界体力のアーティファクト", 17, 1, GameObject.Find("ART10/artitem3")));
        _artc++;

        // Thirty artifacts were added with ids 0 to 29, so the counter stands at 30 before this
        // reset.
        _artc = 0;

        // ARTIFACT_LIST receives thirty zero counts, one per artifact above, before ARTIFACT_LOAD
        // writes the saved counts. ARTWND_SET reads it by the same index as ARTIFACT_C_LIST, so a
        // new artifact also needs a slot here.
        GSD.ARTIFACT_LIST = new List<int>();

        for (int i = 0; i < 30; i++)
        {
            GSD.ARTIFACT_LIST.Add(0); //空の数値を入れ、0番目以外を利用率0にする
        }

        PLAYER_C.ARTIFACT_LOAD();
        //------------------------------------------------

        GSD.E_INV_LIST_LIST_GL = new List<List<EQUIP_INV_C>>();
        PLAYER_C.PL_LOAD();

        // Five BASE_S_C entries are built with ids 0 to 4, so each id matches its list index.
        GSD.BSLIST_GL = new List<BASE_S_C>();
        GSD.BSLIST_GL.Add(new BASE_S_C(0));
        GSD.BSLIST_GL.Add(new BASE_S_C(1));
        GSD.BSLIST_GL.Add(new BASE_S_C(2));
        GSD.BSLIST_GL.Add(new BASE_S_C(3));
        GSD.BSLIST_GL.Add(new BASE_S_C(4));

        GSD.LVTEXTGL = GameObject.Find("PlayerName").GetComponent<Text>();
        GSD.STATUSPOINTGL = GameObject.Find("StatusPoint").GetComponent<Text>();

        // One fresh list is appended per equipment category, EQUIP_CGL lists in all.
        // GSD.E_INV_LIST_GL is reassigned on each pass and is left referring to the last
        // category's list. EQ_ALLSTRING_GET later walks these lists by the same category index.
        for (int i = 0; i < GSD.EQUIP_CGL; i++)
        {
            GSD.E_INV_LIST_GL = new List<EQUIP_INV_C>();
            GSD.E_INV_LIST_LIST_GL.Add(GSD.E_INV_LIST_GL);//ソートインベントリ用リストを用意
        }

        //-------------
        GSD.BASE_STATUS_SET(); //BaseHP、BaseTPを決めるために先に実行
        // BASE_STATUS_SET has just set BASE_HP and BASE_TP, so current HP and TP are clamped into
        // the range 1 to the base value. For example, a saved HP of 900 against a base of 800
        // becomes 800, and a saved HP of 0 becomes 1. Both values are computed again from
        // NOW_STATUS_GET later in Start.
        if ((int)PLAYER_C.PL_NOW_HP >= GSD.BASE_HP)
        {
            PLAYER_C.PL_NOW_HP = GSD.BASE_HP;
        }
        if ((int)PLAYER_C.PL_NOW_TP >= GSD.BASE_TP)
        {
            PLAYER_C.PL_NOW_TP = GSD.BASE_TP;
        }
        if ((int)PLAYER_C.PL_NOW_HP <= 0)
        {
            PLAYER_C.PL_NOW_HP = 1;
        }
        if ((int)PLAYER_C.PL_NOW_TP <= 0)
        {
            PLAYER_C.PL_NOW_TP = 1;
        }
        // These loads run after the clamp. SETSKILLDETAIL runs last, after the skill levels are
        // loaded.
        PL_DATA.PLAYER_BS_LOAD();
        PLAYER_SLV_C.SLV_LOAD();
        SKILL_C.SETSKILLDETAIL();

        //------------
        GSD.HEAL_TIME = new int[2];
        GSD.HEAL_TIME[0] = 0;
        GSD.HEAL_TIME[1] = 0;
        GSD.HEAL_OBJ = new Transform[2];
        GSD.HEAL_OBJ[0] = GameObject.Find("HEAL1OBJ").transform;
        GSD.HEAL_OBJ[1] = GameObject.Find("HEAL2OBJ").transform;
        GSD.HEAL_OBJ[0].localScale = new Vector2(0, 0);
        GSD.HEAL_OBJ[1].localScale = new Vector2(0, 0);
        GSD.HEAL_TEXT = new Text[2];
        GSD.HEAL_TEXT[0] = GameObject.Find("HEAL1OBJ/Times").GetComponent<Text>();
        GSD.HEAL_TEXT[1] = GameObject.Find("HEAL2OBJ/Times").GetComponent<Text>();
        GSD.HEAL_FLG = new bool[2];
        GSD.HEAL_FLG[0] = false;
        GSD.HEAL_FLG[1] = false;
        //--------------
        GSD.OPSET();

        // Each of the four item shortcut slots starts with the id string 9998, so ShortCutLoad has
        // a full array to overwrite. Any slot the loader leaves alone keeps that id.
        GSD.SHORTCUT_ARRAY = new string[4];
        for (int i = 0; i < 4; i++)
        {
            GSD.SHORTCUT_ARRAY[i] = "9998";
        }
        SC.ShortCutLoad();
        // The consumable and other-item inventories are created empty right before INVLOAD fills
        // them. The inventory is then saved again at once, with argument 1.
        GSD.C_INV_LIST_GL = new List<CONSUME_INV_C>();
        GSD.O_INV_LIST_GL = new List<ITEM_INV_C>();

        INVITEM_SAVE.INVLOAD();
        //--------------

        INVITEM_SAVE.INVSAVE(1);
        // MATERIALTREE_SET builds the table that MATERIALTREE_LABEL_SET reads, so it has to run
        // before that label method is ever called.
        MATERIALTREE_SET();

        GSD.SKILL_ALL_COUNT = 20;

        GSD.LvLabelSet(); //Lvラベルを割り当てる

        // ALLICONGET builds ITEMICONDIC and caches the blank, rare and legend sprites that
        // PASSYSET draws on. TRADE_T_SET fills the bag, spare and badge tables.
        ALLICONGET();
        TRADE_T_SET();


               // The eight material count labels MMat00 to MMat07 are cached in order, so index i
               // is the label under MMat0i.
               GSD.MATERIAL_TEXTGL = new Text[8];
        GSD.MATERIAL_TEXTGL[0] = GameObject.Find("MAINMAT/MMat00/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[1] = GameObject.Find("MAINMAT/MMat01/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[2] = GameObject.Find("MAINMAT/MMat02/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[3] = GameObject.Find("MAINMAT/MMat03/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[4] = GameObject.Find("MAINMAT/MMat04/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[5] = GameObject.Find("MAINMAT/MMat05/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[6] = GameObject.Find("MAINMAT/MMat06/Text").GetComponent<Text>();
        GSD.MATERIAL_TEXTGL[7] = GameObject.Find("MAINMAT/MMat07/Text").GetComponent<Text>();

        GSD.ASELLMAT_TEXTGL = new Text[8];
        // The eight sell-all material labels sz00 to sz07 are cached in the same index order as
        // the material labels.
        GSD.ASELLMAT_TEXTGL[0] = GameObject.Find("sz00/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[1] = GameObject.Find("sz01/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[2] = GameObject.Find("sz02/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[3] = GameObject.Find("sz03/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[4] = GameObject.Find("sz04/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[5] = GameObject.Find("sz05/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[6] = GameObject.Find("sz06/szt").GetComponent<Text>();
        GSD.ASELLMAT_TEXTGL[7] = GameObject.Find("sz07/szt").GetComponent<Text>();

        // Eight zero entries, one per material label above, so indices 0 to 7 can be read before
        // anything writes to them.
        GSD.ALS_LIST_BUFF = new List<long>();
        GSD.ALS_LIST_BUFF.Add(0);
        GSD.ALS_LIST_BUFF.Add(0);
        GSD.ALS_LIST_BUFF.Add(0);
        GSD.ALS_LIST_BUFF.Add(0);
        GSD.ALS_LIST_BUFF.Add(0);
        GSD.ALS_LIST_BUFF.Add(0);
        GSD.ALS_LIST_BUFF.Add(0);
        GSD.ALS_LIST_BUFF.Add(0);

        // Ten material images, MMat00 to MMat09. PASSYSET takes its price icon from indices 0 to
        // 6, and pet rows index this array by PET_MAT_ELEM.
        GSD.MAT_IMGLIST = new Image[10];
        GSD.MAT_IMGLIST[0] = GameObject.Find("MAINMAT/MMat00").GetComponent<Image>();
        GSD.MAT_IMGLIST[1] = GameObject.Find("MAINMAT/MMat01").GetComponent<Image>();
        GSD.MAT_IMGLIST[2] = GameObject.Find("MAINMAT/MMat02").GetComponent<Image>();
        GSD.MAT_IMGLIST[3] = GameObject.Find("MAINMAT/MMat03").GetComponent<Image>();
        GSD.MAT_IMGLIST[4] = GameObject.Find("MAINMAT/MMat04").GetComponent<Image>();
        GSD.MAT_IMGLIST[5] = GameObject.Find("MAINMAT/MMat05").GetComponent<Image>();
        GSD.MAT_IMGLIST[6] = GameObject.Find("MAINMAT/MMat06").GetComponent<Image>();
        GSD.MAT_IMGLIST[7] = GameObject.Find("MAINMAT/MMat07").GetComponent<Image>();
        GSD.MAT_IMGLIST[8] = GameObject.Find("MAINMAT/MMat08").GetComponent<Image>();
        GSD.MAT_IMGLIST[9] = GameObject.Find("MAINMAT/MMat09").GetComponent<Image>();

        // Six images under EQALL, EQRL_N0 to EQRL_N5, cached in index order.
        GSD.EQALL_RL_IMGLIST = new Image[6];
        GSD.EQALL_RL_IMGLIST[0] = GameObject.Find("EQALL/EQRL_N0").GetComponent<Image>();
        GSD.EQALL_RL_IMGLIST[1] = GameObject.Find("EQALL/EQRL_N1").GetComponent<Image>();
        GSD.EQALL_RL_IMGLIST[2] = GameObject.Find("EQALL/EQRL_N2").GetComponent<Image>();
        GSD.EQALL_RL_IMGLIST[3] = GameObject.Find("EQALL/EQRL_N3").GetComponent<Image>();
        GSD.EQALL_RL_IMGLIST[4] = GameObject.Find("EQALL/EQRL_N4").GetComponent<Image>();
        GSD.EQALL_RL_IMGLIST[5] = GameObject.Find("EQALL/EQRL_N5").GetComponent<Image>();
        // OMISE_TABLESET sizes its tables from GSD.LvMax, so LvMax must already hold its value at
        // this point.
        OMISE_TABLESET();

        GSD.TRADE_TAB_GL = new GameObject[3];
        GSD.TRADE_TAB_GL[0] = GameObject.Find("TRADEPANEL/ScrollView");
        GSD.TRADE_TAB_GL[1] = GameObject.Find("TRADEPANEL/ScrollView2");
        GSD.TRADE_TAB_GL[2] = GameObject.Find("TRADEPANEL/ScrollView3");

        GSD.GET_EQOP_STATUS();

        // From here on, scene UI objects and Resources prefabs are cached into GSD.
        // GameObject.Find returns null for an object that is absent or inactive, and the
        // .transform or GetComponent call after it would then throw. Scene names must therefore
        // match exactly, and each object must still be active when it is found.
        GSD.REMAIN_PERCENT = GameObject.Find("REMAIN_PERCENT").GetComponent<Text>();
        GSD.REMAIN_VALUE = GameObject.Find("REMAIN_VALUE").GetComponent<Text>();
        GSD.HP_VALUE = GameObject.Find("HP_VALUE").GetComponent<Text>();
        GSD.TP_VALUE = GameObject.Find("TP_VALUE").GetComponent<Text>();
        GSD.HP_TR = GameObject.Find("HPVAR").transform;
        GSD.TP_TR = GameObject.Find("TPVAR").transform;
        GSD.EXP_TR = GameObject.Find("EXPVAR").transform;
        GSD.TIPSOBJECT = GameObject.Find("TIPSOBJECT");
        GSD.COGL = GameObject.Find("ContinueOBJ");
        // COGL_SCRIPT points at the ContinueObject on ContinueOBJ. Start itself calls
        // PETSELECT_SET through it, and PASSYSET calls OPNO_RANDGET through it.
        GSD.COGL_SCRIPT = GameObject.Find("ContinueOBJ").GetComponent<ContinueObject>();
        GSD.USEBTN_TR = GameObject.Find("USEBTN").transform;
        GSD.EQBTN_TR = GameObject.Find("EQBTN").transform;
        GSD.SELLBTN_TR = GameObject.Find("SELLBTN").transform;
        GSD.ALLEQBTN_TR = GameObject.Find("ALLEQBTN").transform;
        GSD.SCBTN = GameObject.Find("SCBTN").transform;
        GSD.OP0_TR = GameObject.Find("OP0").transform;
        GSD.OP1_TR = GameObject.Find("OP1").transform;
        GSD.OP2_TR = GameObject.Find("OP2").transform;
        GSD.OP3_TR = GameObject.Find("OP3").transform;
        GSD.RENSEI_OP1_TR = GameObject.Find("RENSEI_OP1").transform;
        GSD.RENSEI_OP2_TR = GameObject.Find("RENSEI_OP2").transform;
        GSD.RENSEI_OP3_TR = GameObject.Find("RENSEI_OP3").transform;
        GSD.KYOUKABTN_TR = GameObject.Find("KYOUKABTN").transform;
        GSD.KYOUKANOBTN_TR = GameObject.Find("KYOUKANOBTN").transform;
        GSD.RU_RENSEIBTN = GameObject.Find("RU_RENSEIBTN").transform;
        GSD.RENSEIBTN_TR = GameObject.Find("RENSEIBTN").transform;
        GSD.RENSEINOBTN_TR = GameObject.Find("RENSEINOBTN").transform;
        // PLICON holds two icons at fixed indices: POISONICON at 0 and STANICON at 1. MOBICON
        // starts with a single entry.
        GSD.PLICON = new Transform[2];
        GSD.PLICON[0] = GameObject.Find("POISONICON").transform;
        GSD.PLICON[1] = GameObject.Find("STANICON").transform;
        GSD.MOBICON = new List<Transform>();
        GSD.MOBICON.Add(GameObject.Find("MOBSTANICON").transform);
        GSD.CANVAS_GL = GameObject.Find("MAIN_CANVAS");
        // Resources.Load returns null when no asset of that name exists under a Resources folder.
        // The cast then stores null, so the problem only shows when the prefab is first
        // instantiated.
        GSD.TextRes_GL = (GameObject)Resources.Load("TTextAnim");
        GSD.LvUpTextAnimOBJ_GL = (GameObject)Resources.Load("LvUpTextAnimOBJ");
        GSD.DamageTAnim = (GameObject)Resources.Load("DamageText");
        GSD.ReturnText = (GameObject)Resources.Load("ReturnText");
        GSD.GoldAnim = (GameObject)Resources.Load("GoldAnim");
        GSD.PUpTextAnimOBJ_GL = (GameObject)Resources.Load("PUpTextAnimOBJ");
        GSD.RUpTextAnimOBJ_GL = (GameObject)Resources.Load("RUpTextAnimOBJ");
        GSD.EQ_UPTextAnimOBJ = (GameObject)Resources.Load("EQ_UPTextAnimOBJ");
        GSD.EQ_FailTextAnimOBJ = (GameObject)Resources.Load("EQ_FailTextAnimOBJ");
        GSD.kEFFECTAnimOBJ = (GameObject)Resources.Load("kEEFECT");
        GSD.rEFFECTAnimOBJ = (GameObject)Resources.Load("rEEFECT");
        GSD.HaneEffectAnim = (GameObject)Resources.Load("HaneEffect");
        GSD.POPEFFECT = (GameObject)Resources.Load("POPEFFECT");
        GSD.NATKEFFECT = (GameObject)Resources.Load("NATKEFFECT");
        GSD.OBIOBJ = (GameObject)Resources.Load("OBIOBJ");
        GSD.K_MAT_IMG = GameObject.Find("KYOUKAMAT_IMG").GetComponent<Image>();
        GSD.K_MAT_NEED_V1 = GameObject.Find("KYOUKA_NEED_VALUE").GetComponent<Text>();
        GSD.K_MAT_NEED_V2 = GameObject.Find("KYOUKA_NEED_VALUE2").GetComponent<Text>();
        GSD.STAGEBTN_GL = GameObject.Find("STAGEBTN");
        GSD.TOWNBTN_GL = GameObject.Find("TOWNBTN");
        GSD.CHESTGROUP_GL = GameObject.Find("CHESTGROUP");
        GSD.CHESTWGROUP_GL = GameObject.Find("CHESTWGROUP");
        GSD.DGroupGL = GameObject.Find("DAMAGEPANEL");
        GSD.EGroupGL = GameObject.Find("EFFECTPANEL");
        GSD.EXPANIM = (GameObject)Resources.Load("EXPANIM");
        GSD.GOLDANIMS = (GameObject)Resources.Load("GOLDANIMS");
        GSD.LABELWND_GL = (GameObject)Resources.Load("LABELWND");
        // The seven effect prefabs are stored in an order that differs from their asset names.
        // AEF_GL[2] holds A_E_1, the effect POP_DAMAGE spawns for critical hits.
        GSD.AEF_GL = new GameObject[7];
        GSD.AEF_GL[0] = (GameObject)Resources.Load("A_E_2");
        GSD.AEF_GL[1] = (GameObject)Resources.Load("A_E_3");
        GSD.AEF_GL[2] = (GameObject)Resources.Load("A_E_1");
        GSD.AEF_GL[3] = (GameObject)Resources.Load("A_E_4");
        GSD.AEF_GL[4] = (GameObject)Resources.Load("A_E_5");
        GSD.AEF_GL[5] = (GameObject)Resources.Load("A_E_6");
        GSD.AEF_GL[6] = (GameObject)Resources.Load("A_E_7");
        GSD.KDANIM = (GameObject)Resources.Load("KDANIMOBJ");
        GSD.MATOBJ = (GameObject)Resources.Load("MATOBJ");
        GSD.CHEST_GL = (GameObject)Resources.Load("CHEST");
        GSD.DROP_W_GL = (GameObject)Resources.Load("DROP_W");
        GSD.HEAL_SHOW = (GameObject)Resources.Load("HealText");
        GSD.ETCWINDOW = (GameObject)Resources.Load("ETCWINDOW");
        GSD.ART_WND = (GameObject)Resources.Load("ART_WND");

        // Eight bag-full messages in this index order: weapon, armor, helmet, hands, feet,
        // accessory, consumable and other. Callers can pick a message by bag kind.
        GSD.DRNOT_MES = new List<string>();
        GSD.DRNOT_MES.Add("カバン[武器]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[鎧]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[兜]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[手]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[足]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[装飾]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[消費]に空きがありません。");
        GSD.DRNOT_MES.Add("カバン[その他]に空きがありません。");

        // The camera reference cached here also supplies CAM_V2 near the end of Start.
        GSD.CAM_GL = GameObject.Find("Main Camera");
        GSD.CITEMBTN_GL = GameObject.Find("CITEMBTN").transform;
        GSD.EQITEMBTN_GL = GameObject.Find("EQITEMBTN").transform;
        GSD.RENSEIBTNGROUP = GameObject.Find("RENSEIBTNGROUP").transform;
        GSD.RANKUPGROUP = GameObject.Find("RANKUPGROUP").transform;
        GSD.OITEMBTN_GL = GameObject.Find("OITEMBTN").transform;
        GSD.KYOUKASPACE = GameObject.Find("KYOUKASPACE").transform;
        GSD.RENSEIOP = GameObject.Find("RENSEIOP").transform;
        GSD.RU_RENSEINOBTN = GameObject.Find("RU_RENSEINOBTN").transform;
        GSD.SUC_P_VALUE = GameObject.Find("SUC_P_VALUE").GetComponent<Text>();
        GSD.SUC_A_VALUE = GameObject.Find("SUC_A_VALUE").GetComponent<Text>();
        GSD.GROWSTONE_VALUE = GameObject.Find("GROWSTONE_VALUE").GetComponent<Text>();
        GSD.FABSTONE_VALUE = GameObject.Find("FABSTONE_VALUE").GetComponent<Text>();
        GSD.REBSTONE_VALUE = GameObject.Find("REBSTONE_VALUE").GetComponent<Text>();
        GSD.MATSTONE_VALUE = GameObject.Find("MATSTONE_VALUE").GetComponent<Text>();
        GSD.MIRSTONE_VALUE = GameObject.Find("MIRSTONE_VALUE").GetComponent<Text>();
        GSD.RSUC_P_VALUE = GameObject.Find("RSUC_P_VALUE").GetComponent<Text>();
        GSD.RENSEI_OP_LABELOBJ = GameObject.Find("RENSEI_OP_LABELOBJ").transform;
        GSD.RENSEI_OP_BTNOBJ = GameObject.Find("RENSEI_OP_BTNOBJ").transform;
        GSD.RENSEISPACEOBJ = GameObject.Find("RENSEISPACE").transform;
        GSD.RENSEI_K_OBJ = GameObject.Find("RENSEI_K_OBJ").transform;
        GSD.OBIKITEN = GameObject.Find("OBIKITEN").transform;
        GSD.RENSEI_SELECT_BTMIMG_ARRAY = new Transform[3];
        GSD.RENSEI_SELECT_BTMIMG_ARRAY[0] = GameObject.Find("RENSEI_SELECT_BTMIMG1").transform;
        GSD.RENSEI_SELECT_BTMIMG_ARRAY[1] = GameObject.Find("RENSEI_SELECT_BTMIMG2").transform;
        GSD.RENSEI_SELECT_BTMIMG_ARRAY[2] = GameObject.Find("RENSEI_SELECT_BTMIMG3").transform;
        GSD.RENSEI_M_IMG = GameObject.Find("RENSEIMAT_IMG2").GetComponent<Image>();
        // Index 0 is never assigned. Only slots 1 to 4 are filled, and the hiding loop starts at 1
        // so it skips the empty slot.
        GSD.RenseiTextArray = new Transform[5];
        GSD.RenseiTextArray[1] = GameObject.Find("RenseiText_1").transform;
        GSD.RenseiTextArray[2] = GameObject.Find("RenseiText_2").transform;
        GSD.RenseiTextArray[3] = GameObject.Find("RenseiText_3").transform;
        GSD.RenseiTextArray[4] = GameObject.Find("RenseiText_4").transform;
        for (int _rTarray = 1; _rTarray < GSD.RenseiTextArray.Length; _rTarray++)
        {
            GSD.RenseiTextArray[_rTarray].transform.localScale = new Vector2(0, 0);
        }
        // The six tips texts are cached in order and all start hidden at zero scale.
        GSD.TipsTextList = new List<Transform>();
        GSD.TipsTextList.Add(GameObject.Find("TipsText_1").transform);
        GSD.TipsTextList.Add(GameObject.Find("TipsText_2").transform);
        GSD.TipsTextList.Add(GameObject.Find("TipsText_3").transform);
        GSD.TipsTextList.Add(GameObject.Find("TipsText_4").transform);
        GSD.TipsTextList.Add(GameObject.Find("TipsText_5").transform);
        GSD.TipsTextList.Add(GameObject.Find("TipsText_6").transform);
        for (int _tT = 0; _tT < GSD.TipsTextList.Count; _tT++)
        {
            GSD.TipsTextList[_tT].localScale = new Vector2(0, 0);
        }
        // Each window is found first and deactivated second, because GameObject.Find cannot reach
        // an inactive object. The reference must be cached while the window is still active.
        GSD.BigWND_GL = GameObject.Find("BigWND");
        GSD.BigWND_GL.SetActive(false);
        GSD.PETDELWND = GameObject.Find("PETDELETEWND");
        GSD.PETDELWND.SetActive(false);
        GSD.RDetailOpenBTNTransform = GameObject.Find("RDetailOpenBTN").transform;
        GSD.R_WND_GL = GameObject.Find("RENSEIOK_WINDOW");
        GSD.R_WND_GL.SetActive(false);
        // All three option slot numbers start at 0.
        GSD.OP_NO_ARRAY_GL = new int[3];
        GSD.OP_NO_ARRAY_GL[0] = 0;
        GSD.OP_NO_ARRAY_GL[1] = 0;
        GSD.OP_NO_ARRAY_GL[2] = 0;

        // The four floor buttons are cached and then deactivated. WOODOBJ_SET later turns the B1F
        // button back on.
        GSD.FIELDBTN_GL = GameObject.Find("FIELDBTN");
        GSD.FIELDBTN2F_GL = GameObject.Find("FIELDBTN2F");
        GSD.FIELDBTNB1F_GL = GameObject.Find("FIELDBTNB1F");
        GSD.FIELDOTHERBTN_GL = GameObject.Find("OTHERBTN");
        GSD.FIELDBASE_GL = GameObject.Find("BaseOBJ");
        GSD.FIELDBTN_GL.SetActive(false);
        GSD.FIELDBTN2F_GL.SetActive(false);
        GSD.FIELDBTNB1F_GL.SetActive(false);
        GSD.FIELDOTHERBTN_GL.SetActive(false);

        GSD.STAGE_OBJECTS = GameObject.Find("STAGE_OBJECTS");
        GSD.PLANIM_GL = GameObject.Find("PLAYERGROUP").GetComponent<Animator>();
        GSD.P_2 = GameObject.Find("P_2");

        GSD.PLAYERGROUP = GameObject.Find("PLAYERGROUP");

        // Four home areas are cached. All are deactivated and then only the first, 1F, is enabled,
        // so the scene opens on that floor.
        GSD.HOME_LIST = new List<GameObject>();
        GSD.HOME_LIST.Add(GameObject.Find("1F"));
        GSD.HOME_LIST.Add(GameObject.Find("2F"));
        GSD.HOME_LIST.Add(GameObject.Find("B1F"));
        GSD.HOME_LIST.Add(GameObject.Find("OTHER"));

        for (int i = 0; i < GSD.HOME_LIST.Count; i++)
        {
            GSD.HOME_LIST[i].SetActive(false);
        }

        GSD.HOME_LIST[0].SetActive(true);

        // HP and TP are recomputed here from NOW_STATUS_GET and replace the clamped values. The
        // clamp only kept them valid for the loads in between.
        PLAYER_C.PL_NOW_HP = GSD.NOW_STATUS_GET("HP");
        PLAYER_C.PL_NOW_TP = GSD.NOW_STATUS_GET("TP");
        GSD.DEAD_FLG = false;
        // SHORTCUT_GET, STAGE_GET and EXP_GET build their caches and tables here. STAGE_GET also
        // caches PASSYITEM_GL, the row prefab PASSYSET instantiates.
        SHORTCUT_GET();
        STAGE_GET();
        EXP_GET();
        GatyaSetScript.GATYA_SET();
        PLAYER_C.PL_NAMELOAD();
        STAGE_Static.MOBGET();

        // The animator is stopped right after lookup, so the item notice does not play on load.
        GSD.ITEMN_ANIM_GL = GameObject.Find("ITEMN").GetComponent<Animator>();
        GSD.ITEMN_ANIM_GL.Stop();

        GSD.GSTAR_OBJ_TR = GameObject.Find("GoldStarOBJ").transform;
        GSD.SSTAR_OBJ_TR = GameObject.Find("ShilverStarOBJ").transform;

        //-------------------------------

        GSD.GSTAR_LIST = new List<Transform>();

        // Ten star fragments, SFLGMENT0 to SFLGMENT9, are cached for each of the two star groups.
        // The list index equals the fragment number.
        for (int i = 0; i < 10; i++)
        {
            GSD.GSTAR_LIST.Add(GameObject.Find("GoldStarOBJ/SFLGMENT" + i.ToString()).transform);
        }

        GSD.GATYA_GSTAR_LIST = new List<Transform>();

        for (int i = 0; i < 10; i++)
        {
            GSD.GATYA_GSTAR_LIST.Add(GameObject.Find("G_GoldStarOBJ/SFLGMENT" + i.ToString()).transform);
        }

        // On a first launch only, three equipment pieces and thirty each of items 0001 and 0006
        // are added. GET_EQOP_STATUS then runs again so it sees the new gear.
        if (syokai == true)
        {
            GSD.ITEM_EQ_INV_ADD("6000", 0, 0, 0, 0, 0, 0, 0, 0, true, false,0,0);
            GSD.ITEM_EQ_INV_ADD("6001", 0, 0, 0, 0, 0, 0,0, 0, true, false,0,0);
            GSD.ITEM_EQ_INV_ADD("6002", 0, 0, 0, 0, 0, 0,0, 0, true, false,0,0);
            GSD.ITEM_INV_ADD("0001", 30);
            GSD.ITEM_INV_ADD("0006", 30);
            GSD.GET_EQOP_STATUS();
        }

        // Eighteen excuse lines, indexed 0 to 17.
        GSD.OssanDetail = new List<string>();
        GSD.OssanDetail.Add("わしは今忙しいフリをするのに大変忙しいんじゃが");
        GSD.OssanDetail.Add("わしはこの前買ってきたパズルを完成させるのに忙しいんじゃが");
        GSD.OssanDetail.Add("わしは競馬の予想をするのに忙しいんじゃが");
        GSD.OssanDetail.Add("わしは撮りためた朝ドラを見るのが忙しいんじゃが");
        GSD.OssanDetail.Add("わしは昨日徹夜でゲームをしていて眠いんじゃが");
        GSD.OssanDetail.Add("わしはカップラーメンを食べるのに忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今特に意味もなくだるいんじゃが");
        GSD.OssanDetail.Add("わしは今クロスワードパズルで忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今手に汗握るプロレスの試合を見るので忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今凄いゲームのアイディアを思いついていて忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今片っ端から懸賞に応募していて忙しいのじゃが");
        GSD.OssanDetail.Add("わしは今宝くじの開封で忙しいのじゃが");
        GSD.OssanDetail.Add("わしは今酒を飲み過ぎて気持ち悪いんじゃが");
        GSD.OssanDetail.Add("わしは今録画したバラエティ番組を見るので忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今1個1ゴールド貰える折り紙を折るので忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今時給780ゴールドのカフェのバイト先に連絡中で忙しいんじゃが");
        GSD.OssanDetail.Add("わしは今バイト先にずる休みの連絡をするので忙しいんじゃが");
        GSD.OssanDetail.Add("わしはこの前買ってきたジュースを飲むので忙しいんじゃが");

        //時間経過演算
        long _twBUFF = GSD.COGL.GetComponent<TimeManageScript>().GetSeconds();
        long _twBUFF2 = GSD.COGL.GetComponent<TimeManageScript>().GetSecondsNow();

        GSD.TLBUFF = _twBUFF;
        GSD.TBUFF = _twBUFF2;
        GSD.TLBUFF_CALC = GSD.TBUFF - GSD.TLBUFF;
        // The gap in seconds is cut to whole minutes, and one material point is granted per five
        // full minutes. For example, 3600 seconds gives 60 minutes and 12 points, while 299
        // seconds gives 4 minutes and no points.
        long _stemp = GSD.TLBUFF_CALC / 60;

        if (_stemp > 0)
        {
            // The long is narrowed to int only after the division by five.
            PLAYER_C.PL_MATERIAL_POINT += (int)(_stemp / 5);
        }

        //------------ペット開始-------------------

        GSD.PETCONTENT_GL = GameObject.Find("PETWND/PETPANEL/ScrollView/Viewport/Content");
        GSD.PETITEM_RESOURCE = (GameObject)Resources.Load("PETITEM");

        //-------------ランクUP開始----------------

        GSD.RANKCONTENT_GL = GameObject.Find("RANKWND/RANKITEMGROUP/ScrollView/Viewport/Content");
        GSD.RANKITEM_RESOURCE = (GameObject)Resources.Load("RANKITEM");

        //-------------パッシー日替わり------------
        GSD.PASSYOYA = GameObject.Find("PASSYWND/PASSYURIMONO/ScrollView/Viewport/Content").transform;
        GSD.PASSYURIMONO = GameObject.Find("PASSYURIMONO");
        GSD.PASSYURIMONO.SetActive(false);

        //-------------------アーティファクト表示-----------
        GSD.AITEM_N_TXT = GameObject.Find("ArtItemName").GetComponent<Text>();
        GSD.AITEM_D_TXT = GameObject.Find("ArtItemDetail").GetComponent<Text>();
        //------------

        GSD.SmallWND = GameObject.Find("SmallWND");
        GSD.SmallWND.SetActive(false);

        GSD.EQPWindow = GameObject.Find("EQPWindow");
        GSD.EQPWindow.SetActive(false);

        GSD.EQPRESULTWindow = GameObject.Find("EQPRESULTWindow");
        GSD.EQPRESULTWindow.SetActive(false);

        GSD.TownBackWND = GameObject.Find("TownBackWND");
        GSD.TownBackWND.SetActive(false);

        GSD.STAGEWND = GameObject.Find("STAGEWND");
        GSD.STAGEWND.SetActive(false);

        GSD.TIPSWND = GameObject.Find("TIPSWND");
        GSD.TIPSWND.SetActive(false);

        GSD.SHORTCUTWND = GameObject.Find("SHORTCUTWND");
        GSD.SHORTCUTWND.SetActive(false);

        GSD.STATUSSETWND = GameObject.Find("STATUSSETWND");

        GSD.EQUIP_PLPRATE = GameObject.Find("PLAYERPRATE");
        GSD.EQUIP_PLPRATE.SetActive(false);

        GSD.EQDETAILTEXT_LABEL = GameObject.Find("EQDETAILTEXT_LABEL").transform;
        GSD.EQUIPALLWND = GameObject.Find("EQUIPALLWND");
        GSD.EQUIPALLWND.SetActive(false);

        GSD.SELLWND = GameObject.Find("SELLWND");
        GSD.SELLWND.SetActive(false);
        GSD.ITEMWND = GameObject.Find("ITEMWND");
        GSD.ITEMWND.SetActive(false);

        GSD.RENSEIWND1 = GameObject.Find("RENSEIWND1");
        GSD.RENSEIWND1.SetActive(false);
        GSD.MENUWND = GameObject.Find("MENUWND");

        GSD.EXITWND = GameObject.Find("EXITWND");
        GSD.EXITWND.SetActive(false);
        GSD.MONBANWND = GameObject.Find("MONBANWND");
        GSD.MONBANWND.SetActive(false);
        GSD.PASSYWND = GameObject.Find("PASSYWND");
        GSD.PASSYWND.SetActive(false);
        GSD.AllSellWindow_GL = GameObject.Find("AllSellWindow");
        GSD.AllSellWindow_GL.SetActive(false);
        GSD.MTWINDOW_GL = GameObject.Find("MTreeWindow");
        GSD.MTWINDOW_GL.SetActive(false);
        GSD.STRONGWND1 = GameObject.Find("STRONGWND1");
        GSD.STRONGWND1.SetActive(false);
        GSD.TRADEWND1 = GameObject.Find("TRADEWND1");
        GSD.TRADEWND1.SetActive(false);
        GSD.TRADEWND2 = GameObject.Find("TRADEWND2");
        GSD.TRADEWND2.SetActive(false);

        GSD.PETWND = GameObject.Find("PETWND");
        GSD.PETWND.SetActive(false);

        GSD.SYNWND = GameObject.Find("SYNWND");
        GSD.SYNWND.SetActive(false);

        GSD.RCHANGE_RESULT_TEXT = GameObject.Find("RCHANGE_RESULT_TEXT");

        GSD.RENSEI_RESULTWND = GameObject.Find("RENSEI_RESULTWND");
        GSD.RENSEI_RESULTWND.SetActive(false);

        GSD.ENTRYWND = GameObject.Find("ENTRYWND");
        GSD.ENTRYWND.SetActive(false);

        GSD.RANKWND = GameObject.Find("RANKWND");
        GSD.RANKWND.SetActive(false);

        GSD.ARTWND = GameObject.Find("ARTWND");
        GSD.ARTWND.SetActive(false);

        GSD.CODEWND = GameObject.Find("CODEWND");
        GSD.CODEWND.SetActive(false);

        GSD.SETTINGWND = GameObject.Find("SETTINGWND");
        GSD.SETTINGWND.SetActive(false);

        // Both shop tabs are cached before SHOPWND is deactivated, because Find cannot reach
        // children of an inactive parent.
        GSD.SHOPWND_TAB1 = GameObject.Find("SHOPWND/SHOPPANEL/ScrollView");
        GSD.SHOPWND_TAB2 = GameObject.Find("SHOPWND/SHOPPANEL/ScrollView2");
        GSD.SHOPWND = GameObject.Find("SHOPWND");
        GSD.SHOPWND.SetActive(false);
        GSD.MOVIEWND = GameObject.Find("MOVIEWND");
        // MOVIEWND is hidden by zero scale rather than deactivated, so it stays active and
        // findable by name.
        GSD.MOVIEWND.transform.localScale = new Vector2(0, 0);
        GSD.MOVIEICONS = GameObject.Find("MOVIEICONS");
        GSD.MOVIEICONS.SetActive(false);
        GSD.MOVIEICONS2 = GameObject.Find("MOVIEICONS2");
        GSD.MOVIEICONS2.SetActive(false);
        GSD.MVCHECKWND = GameObject.Find("MVCHECKWND");
        GSD.MVCHECKWND.SetActive(false);

        GSD.STORECHECK = GameObject.Find("STORECHECK");
        GSD.STORECHECK.SetActive(false);

        // The revive text under DEADWND is found before the window is deactivated.
        GSD.DEADWND_SECONDS = GameObject.Find("DEADWND/HUKKATSU").GetComponent<Text>();
        GSD.DEADWND = GameObject.Find("DEADWND");
        GSD.DEADWND.SetActive(false);

        GSD.REVIEW_ICON = GameObject.Find("REVIEWBTN");
        GSD.REVIEW_ICON.SetActive(false);
        GSD.REVIEWWND = GameObject.Find("REVIEWWND");
        GSD.REVIEWWND.SetActive(false);
        GSD.RWN2 = GameObject.Find("RWN2");
        GSD.RWN2.SetActive(false);

        GSD.CONGICON = GameObject.Find("CONGICON");
        GSD.CONGICON.SetActive(false);
        GSD.CONGWND = GameObject.Find("CONGWND");
        GSD.CONGWND.SetActive(false);
        //---
        GSD.eg_ItemText = new List<Text>();
        // Seven equipment detail labels in this index order: name, base value, original option,
        // options 1 to 3, and details.
        GSD.eg_ItemText.Add(GameObject.Find("eg_itemname").GetComponent<Text>());
        GSD.eg_ItemText.Add(GameObject.Find("eg_basev").GetComponent<Text>());
        GSD.eg_ItemText.Add(GameObject.Find("eg_opori").GetComponent<Text>());
        GSD.eg_ItemText.Add(GameObject.Find("eg_op1").GetComponent<Text>());
        GSD.eg_ItemText.Add(GameObject.Find("eg_op2").GetComponent<Text>());
        GSD.eg_ItemText.Add(GameObject.Find("eg_op3").GetComponent<Text>());
        GSD.eg_ItemText.Add(GameObject.Find("eg_details").GetComponent<Text>());
        GSD.EQDETAILWND = GameObject.Find("EQDETAILWND");
        GSD.EQDETAILWND.SetActive(false);
        GSD.FALLSELLBTNTR = GameObject.Find("FALLSELLBTN").transform;

        // Fourteen info objects, INFO0 to INFO13, are cached and then all hidden.
        GSD.INFOLIST = new List<GameObject>();
        GSD.INFOLIST.Add(GameObject.Find("INFO0"));
        GSD.INFOLIST.Add(GameObject.Find("INFO1"));
        GSD.INFOLIST.Add(GameObject.Find("INFO2"));
        GSD.INFOLIST.Add(GameObject.Find("INFO3"));
        GSD.INFOLIST.Add(GameObject.Find("INFO4"));
        GSD.INFOLIST.Add(GameObject.Find("INFO5"));
        GSD.INFOLIST.Add(GameObject.Find("INFO6"));
        GSD.INFOLIST.Add(GameObject.Find("INFO7"));
        GSD.INFOLIST.Add(GameObject.Find("INFO8"));
        GSD.INFOLIST.Add(GameObject.Find("INFO9"));
        GSD.INFOLIST.Add(GameObject.Find("INFO10"));
        GSD.INFOLIST.Add(GameObject.Find("INFO11"));
        GSD.INFOLIST.Add(GameObject.Find("INFO12"));
        GSD.INFOLIST.Add(GameObject.Find("INFO13"));

        for (int a = 0; a < GSD.INFOLIST.Count; a++)
        {
            GSD.INFOLIST[a].SetActive(false);
        }

        GSD.GEN_GET_LEGACY_TEXT = GameObject.Find("GetLegacyStoneC").GetComponent<Text>();

        GSD.GEN_WND_LIST = new List<GameObject>();
        GSD.GEN_WND_LIST.Add(GameObject.Find("GEN_WND_1"));
        GSD.GEN_WND_LIST.Add(GameObject.Find("GEN_WND_2"));

        for (int a = 0; a < GSD.GEN_WND_LIST.Count; a++)
        {
            GSD.GEN_WND_LIST[a].SetActive(false);
        }

        GSD.GENERATIONSWND = GameObject.Find("GENERATIONSWND");
        GSD.GENERATIONSWND.SetActive(false);

        //--------------

        GameObject.Find("ContinueOBJ").GetComponent<SET_TRADE_SCRIPT>().STSET();
        GSD.COGL.GetComponent<SET_PARAMETER_SCRIPT>().STSET();
        // REBORN moves the camera back to this stored position when the player revives with stage
        // number 0.
        GSD.CAM_V2 = GSD.CAM_GL.transform.position; //死んだ場合の復活地

        // PETSELECT_SET needs the pet inventory loaded earlier in Start. It rebuilds the
        // selected-pet list and saves.
        GSD.COGL_SCRIPT.PETSELECT_SET();

        PLAYER_C.PL_GAMES_COUNTER += 1;

        // Offline experience reward. Only a gap of 80 seconds or more pays out, and the gap is
        // capped at 86400. With 3600 seconds, _calc is 0.36. With next-level experience of 1000
        // and PL_RC 0, the base is 1000, giving 1000 + 360 = 1360 before DoubleConv. That result
        // is multiplied by 1 + PL_RC × 0.01 and truncated to long. A nonzero PL_RC uses a base of
        // 6000 instead.
        long _ccbuff = GSD.TLBUFF_CALC;

        if (_ccbuff >= 80)//一定以上で報酬
        {
            if (_ccbuff >= 86400)//最大　1日
            {
                _ccbuff = 86400;
            }
            // EXP_TABLE is indexed by PL_LV here, so EXP_GET must already have run, which it did
            // above.
            long _exped = GSD.EXP_TABLE[PLAYER_C.PL_LV];
            double _calc = _ccbuff * 0.0001d;
            double _cgb = 6000f;

            if (PLAYER_C.PL_RC == 0)
            {
                _cgb = 1000f;
            }

            GSD.CONG_EXP_ADD = (long)(GSD.DoubleConv(_cgb + (_exped * _calc)) * (1 + (PLAYER_C.PL_RC * 0.01)));

            GSD.CONGICON.SetActive(true);
        }

        // SETUP_FLG is raised only after every cache and table above is ready.
        GSD.SETUP_FLG = true;

        // Keeps the device screen from dimming or sleeping while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // When PL_ERDM is 1, a scene object found by name is destroyed. SHOPLIMITCHECK uses the
        // same flag to cover a shop item.
        if (PLAYER_C.PL_ERDM == 1)
        {
            Destroy(GameObject.Find("AdfurikunMovieRewardUtility"));
        }
    }

    /// <summary>
    /// Builds the daily merchant list under GSD.PASSYOYA. The stored day is loaded and compared
    /// with today's. A new day clears the old rows and saves the new day. Otherwise rows are built
    /// only the first time in a session, guarded by GSD.PS_FLG. Each category draws GSD.PAS_COUNTER
    /// items by position in ITEMDIC's value order: consumables from [0, PAS_SYOUHI), other items
    /// from [PAS_SYOUHI, PAS_SONOTA), equipment from [PAS_SONOTA, ITEMDIC.Count). ITEMDIC must
    /// therefore list those kinds in that order.
    /// </summary>
    public void PASSYSET(bool Reset)
    {
        int _day = GSD.COGL.GetComponent<TimeManageScript>().DayGet();
        PLAYER_C.PL_DLOAD();
        bool _reset = false;

        if (Reset == true)
        {

        }

        else
        {
            // PL_D was just loaded by PL_DLOAD. A different day destroys every existing row,
            // stores and saves the new day, and sets _reset. _reset forces a rebuild even if rows
            // were already built this session.
            if (_day != PLAYER_C.PL_D)//日付が違ったら
            {
                foreach (Transform _child in GSD.PASSYOYA.transform)//パッシーの中身を一旦全削除
                {
                    Destroy(_child.gameObject);
                }

                PLAYER_C.PL_D = _day;
                PLAYER_C.PL_DSAVE();
                _reset = true;
            }

            // PS_FLG stops later calls on the same day from building a second set of rows. It is
            // set before any row is made.
            if ((GSD.PS_FLG == false) || (_reset == true))
            {
                GSD.PS_FLG = true;

                // Rolled items are first collected into three lists and only turned into rows
                // afterwards, in the order consumables, other items, equipment.
                List<CONSUME_INV_C> _PssyConsume = new List<CONSUME_INV_C>();
                List<EQUIP_INV_C> _PssyEquip = new List<EQUIP_INV_C>();//売ってるアイテムの性質を格納する変数とする
                List<ITEM_INV_C> _PssyOther = new List<ITEM_INV_C>();

                {//消費ランダムセット
                    int _cntv = 0;
                    int _cnt = 0;

                    for (int i = 0; i < GSD.PAS_COUNTER; i++)
                    {
                        // Random.Range with ints excludes the upper bound, so _cntv runs from 0 to
                        // PAS_SYOUHI − 1. The foreach counts values until _cnt equals _cntv and
                        // takes the value at that position; for example, _cntv 3 takes the fourth
                        // value. _cnt returns to 0 on a match, so the next draw counts from the
                        // start.
                        _cntv = Random.Range(0, GSD.PAS_SYOUHI);//売ってるアイテムの数の最大値を引く

                        foreach (var _item in GSD.ITEMDIC.Values)
                        {
                            if (_cntv == _cnt)
                            {
                                // An entry whose ITEM_SELL equals 98765 is not offered; item 0001
                                // with a count of 1 to 5999 takes its place. Items 0001, 0002,
                                // 0003, 0006, 0007 and 0008 come in counts of 1 to 1399, and every
                                // other consumable comes as a single piece.
                                if (_item.ITEM_SELL != 98765)
                                {
                                    int _pc = 1;

                                    if (_item.ITEM_ID == "0001" || _item.ITEM_ID == "0002" || _item.ITEM_ID == "0003" || _item.ITEM_ID == "0006" || _item.ITEM_ID == "0007" || _item.ITEM_ID == "0008")
                                    {
                                        _pc = Random.Range(1, 1400);
                                    }
                                    _PssyConsume.Add(new CONSUME_INV_C(_item.ITEM_ID, _pc));
                                }

                                else
                                {
                                    _PssyConsume.Add(new CONSUME_INV_C("0001", Random.Range(1, 6000)));
                                }

                                _cnt = 0;
                                break;
                            }
                            _cnt++;

                        }
                    }

                    //その他

                    _cntv = 0;
                    _cnt = 0;

                    for (int i = 0; i < GSD.PAS_COUNTER; i++)
                    {
                        // Other items are drawn from positions PAS_SYOUHI to PAS_SONOTA − 1 and
                        // offered in counts of 1 or 2. An entry with ITEM_SELL 98765 is replaced
                        // by item 1004 in a count of 1 to 29. Here _cnt is reset before each scan.
                        _cntv = Random.Range(GSD.PAS_SYOUHI, GSD.PAS_SONOTA);
                        _cnt = 0;

                        foreach (var _item in GSD.ITEMDIC.Values)
                        {
                            if (_cntv == _cnt)
                            {
                                if (_item.ITEM_SELL != 98765)
                                {
                                    _PssyOther.Add(new ITEM_INV_C(_item.ITEM_ID, Random.Range(1, 3)));
                                }
                                else
                                {
                                    _PssyOther.Add(new ITEM_INV_C("1004", Random.Range(1, 30)));
                                }

                                _cnt = 0;
                                break;
                            }
                            _cnt++;

                        }
                    }

                    //装備
                    _cntv = 0;
                    _cnt = 0;

                    for (int i = 0; i < GSD.PAS_COUNTER; i++)
                    {
                        // Equipment is drawn from positions PAS_SONOTA to the last item. Each
                        // piece gets three option numbers from OPNO_RANDGET. Each option gets a
                        // value from 0 up to three times that option's STRONG_LIMIT minus one.
                        // Each piece also gets a number from −150 to 219 and a number from 0 to 2.
                        // An ITEM_SELL of 98765 swaps the id for 0050 but keeps the drawn entry's
                        // ITEM_EQ_ELEM.
                        _cntv = Random.Range(GSD.PAS_SONOTA, GSD.ITEMDIC.Count);
                        _cnt = 0;

                        foreach (var _item in GSD.ITEMDIC.Values)//従来リストの作成
                        {
                            if (_cntv == _cnt)
                            {
                                int _top1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                                int _top2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                                int _top3 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                                int _top0 = Random.Range(-150, 220);
                                // OP_LIMIT_LIST_GL is indexed by the option number, so it needs an
                                // entry for every number OPNO_RANDGET can return, 0 included.
                                int _top1v = Random.Range(0, GSD.OP_LIMIT_LIST_GL[_top1].STRONG_LIMIT * 3);
                                int _top2v = Random.Range(0, GSD.OP_LIMIT_LIST_GL[_top2].STRONG_LIMIT * 3);
                                int _top3v = Random.Range(0, GSD.OP_LIMIT_LIST_GL[_top3].STRONG_LIMIT * 3);
                                int _toprk = Random.Range(0, 3);
                                if (_item.ITEM_SELL != 98765)
                                {
                                    _PssyEquip.Add(new EQUIP_INV_C(_item.ITEM_ID, _item.ITEM_EQ_ELEM, _top0, _top1, _top1v, _top2, _top2v, _top3, _top3v, _toprk, false, false, 0,0));
                                }
                                else
                                {
                                    _PssyEquip.Add(new EQUIP_INV_C("0050", _item.ITEM_EQ_ELEM, _top0, _top1, _top1v, _top2, _top2v, _top3, _top3v, _toprk, false, false, 0,0));
                                }
                                _cnt = 0;
                                break;
                            }
                            _cnt++;

                        }
                    }

                    //オブジェクトをアタッチする部分

                    _cntv = 0;
                    _cnt = 0;

                    // _ids counts rows across all three loops below, so rows stack as consumables,
                    // then other items, then equipment. Row n sits at y = PASSY_Y − PASSY_ADD_POS
                    // × n and is named PASSYITEMn, which is unique within one build.
                    GameObject _homonObj = null;
                    int _ids = 0;

                    float _ix = GSD.PASSY_X;
                    float _iy = GSD.PASSY_Y;
                    float _add = GSD.PASSY_ADD_POS;

                    for (int i = 0; i < _PssyConsume.Count; i++)
                    {

                        // SetParent keeps the world transform by default, so each row's scale is
                        // set back to 1 after parenting and its place in the list comes from
                        // anchoredPosition.
                        _homonObj = Instantiate(GSD.PASSYITEM_GL, new Vector2(0, 0), Quaternion.identity) as GameObject;

                        if (_homonObj != null)
                        {
                            _homonObj.transform.SetParent(GSD.PASSYOYA);
                            _homonObj.transform.localScale = new Vector2(1, 1);
                            _homonObj.name = "PASSYITEM" + _ids.ToString();
                            _homonObj.GetComponent<RectTransform>().anchoredPosition = new Vector2(_ix, _iy - (_add * _ids));

                            // A consumable row shows the name followed by the count, dashes on all
                            // three option lines, and the blank rank icon.
                            _homonObj.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.ITEMDIC[_PssyConsume[i].ID].ITEM_NAME + _PssyConsume[i].COUNTv + "個";
                            _homonObj.transform.FindChild("ItemOP1").GetComponent<Text>().text = "-";
                            _homonObj.transform.FindChild("ItemOP2").GetComponent<Text>().text = "-";
                            _homonObj.transform.FindChild("ItemOP3").GetComponent<Text>().text = "-";
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<Image>().sprite = GSD.ITEMICONDIC[_PssyConsume[i].ID].ICON_IMG.sprite;
                            _homonObj.transform.FindChild("RLIcon").GetComponent<Image>().sprite = GSD.NULLSP;
                            // The price is paid in one of the materials 0 to 6, and that
                            // material's icon comes from MAT_IMGLIST. The amount runs from
                            // ITEM_RARE × 600 to ITEM_RARE × 3500 − 1; rarity 2 gives 1200 to
                            // 6999. Ids 0026, 0027, 0028, 0014 and 0015 cost five times the drawn
                            // amount.
                            int _tics = Random.Range(0, 7);
                            int _bux = Random.Range(GSD.ITEMDIC[_PssyConsume[i].ID].ITEM_RARE * 600, GSD.ITEMDIC[_PssyConsume[i].ID].ITEM_RARE * 3500);
                            if (_PssyConsume[i].ID == "0026" || _PssyConsume[i].ID == "0027" || _PssyConsume[i].ID == "0028" || _PssyConsume[i].ID == "0014" || _PssyConsume[i].ID == "0015")
                            {
                                _bux *= 5;
                            }
                            _homonObj.transform.FindChild("ItemBuy/MImg").GetComponent<Image>().sprite = GSD.MAT_IMGLIST[_tics].sprite;
                            _homonObj.transform.FindChild("ItemBuy/ItemValue").GetComponent<Text>().text = _bux.ToString();

                            // One gold star fragment is shown per rarity point, from SFLGMENT0 up
                            // to ITEM_RARE − 1, so the row prefab needs at least that many
                            // fragments.
                            for (int g = 0; g < GSD.ITEMDIC[_PssyConsume[i].ID].ITEM_RARE; g++)
                            {
                                _homonObj.transform.FindChild("GoldStarOBJ/SFLGMENT" + g.ToString()).transform.localScale = new Vector2(1, 1);
                            }

                            _ids++;
                            // The buy button and the icon's detail button each get their own
                            // PASSY_C holding the same data. ITEMELEM 0 marks a consumable,
                            // options and rank are zero, and the price, material and count are the
                            // values drawn above.
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc = new PASSY_C();
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMID = _PssyConsume[i].ID;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMPLUS = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMELEM = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMSELLVALUE = _bux;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMMAT_ELEM = _tics;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_COUNT = _PssyConsume[i].COUNTv;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_RANK = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP1 = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP1v = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP2 = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP2v = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP3 = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP3v = 0;

                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc = new PASSY_C();
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMID = _PssyConsume[i].ID;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMPLUS = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMELEM = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMSELLVALUE = _bux;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMMAT_ELEM = _tics;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_COUNT = _PssyConsume[i].COUNTv;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_RANK = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP1 = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP1v = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP2 = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP2v = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP3 = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP3v = 0;
                        }

                    }

                    for (int i = 0; i < _PssyOther.Count; i++)
                    {

                        _homonObj = Instantiate(GSD.PASSYITEM_GL, new Vector2(0, 0), Quaternion.identity) as GameObject;

                        if (_homonObj != null)
                        {
                            _homonObj.transform.SetParent(GSD.PASSYOYA);
                            _homonObj.transform.localScale = new Vector2(1, 1);
                            _homonObj.name = "PASSYITEM" + _ids.ToString();
                            _homonObj.GetComponent<RectTransform>().anchoredPosition = new Vector2(_ix, _iy - (_add * _ids));

                            _homonObj.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.ITEMDIC[_PssyOther[i].IDs].ITEM_NAME + _PssyOther[i].COUNTv + "個";
                            _homonObj.transform.FindChild("ItemOP1").GetComponent<Text>().text = "-";
                            _homonObj.transform.FindChild("ItemOP2").GetComponent<Text>().text = "-";
                            _homonObj.transform.FindChild("ItemOP3").GetComponent<Text>().text = "-";
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<Image>().sprite = GSD.ITEMICONDIC[_PssyOther[i].IDs].ICON_IMG.sprite;
                            _homonObj.transform.FindChild("RLIcon").GetComponent<Image>().sprite = GSD.NULLSP;
                            int _tics = Random.Range(0, 7);
                            // Other items cost ITEM_RARE × 1400 to ITEM_RARE × 4900 − 1 of the
                            // chosen material; rarity 1 gives 1400 to 4899.
                            int _bux = Random.Range(GSD.ITEMDIC[_PssyOther[i].IDs].ITEM_RARE * 1400, GSD.ITEMDIC[_PssyOther[i].IDs].ITEM_RARE * 4900);
                            _homonObj.transform.FindChild("ItemBuy/MImg").GetComponent<Image>().sprite = GSD.MAT_IMGLIST[_tics].sprite;
                            _homonObj.transform.FindChild("ItemBuy/ItemValue").GetComponent<Text>().text = _bux.ToString();

                            for (int g = 0; g < GSD.ITEMDIC[_PssyOther[i].IDs].ITEM_RARE; g++)
                            {
                                _homonObj.transform.FindChild("GoldStarOBJ/SFLGMENT" + g.ToString()).transform.localScale = new Vector2(1, 1);
                            }

                            _ids++;
                            // ITEMELEM 2 marks these rows as other items in both button scripts.
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc = new PASSY_C();
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMID = _PssyOther[i].IDs;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMPLUS = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMELEM = 2;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMSELLVALUE = _bux;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMMAT_ELEM = _tics;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_COUNT = _PssyOther[i].COUNTv;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_RANK = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP1 = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP1v = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP2 = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP2v = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP3 = 0;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP3v = 0;

                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc = new PASSY_C();
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMID = _PssyOther[i].IDs;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMPLUS = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMELEM = 2;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMSELLVALUE = _bux;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMMAT_ELEM = _tics;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_COUNT = _PssyOther[i].COUNTv;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_RANK = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP1 = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP1v = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP2 = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP2v = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP3 = 0;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP3v = 0;
                        }

                    }

                    for (int i = 0; i < _PssyEquip.Count; i++)
                    {

                        _homonObj = Instantiate(GSD.PASSYITEM_GL, new Vector2(0, 0), Quaternion.identity) as GameObject;

                        if (_homonObj != null)
                        {
                            _homonObj.transform.SetParent(GSD.PASSYOYA);
                            _homonObj.transform.localScale = new Vector2(1, 1);
                            _homonObj.name = "PASSYITEM" + _ids.ToString();
                            _homonObj.GetComponent<RectTransform>().anchoredPosition = new Vector2(_ix, _iy - (_add * _ids));

                            // The name shows a positive plus value with a + sign and a zero value
                            // not at all. A negative value is appended as is, since the number
                            // carries its own minus sign. For example, 12 gives NAME+12 and −5
                            // gives NAME-5.
                            if (_PssyEquip[i].PLUSVALUE > 0)
                            {
                                _homonObj.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.ITEMDIC[_PssyEquip[i].ID].ITEM_NAME + "+" + _PssyEquip[i].PLUSVALUE;
                            }
                            else if (_PssyEquip[i].PLUSVALUE == 0)
                            {
                                _homonObj.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.ITEMDIC[_PssyEquip[i].ID].ITEM_NAME;
                            }
                            else
                            {
                                _homonObj.transform.FindChild("ItemName").GetComponent<Text>().text = GSD.ITEMDIC[_PssyEquip[i].ID].ITEM_NAME + _PssyEquip[i].PLUSVALUE;
                            }

                            // Each option line formats that option's template from OP_LIST_GL with
                            // the option value as argument {0}.
                            _homonObj.transform.FindChild("ItemOP1").GetComponent<Text>().text = "効果1：" + string.Format(GSD.OP_LIST_GL[_PssyEquip[i].OP1], _PssyEquip[i].OP1VALUE.ToString());
                            _homonObj.transform.FindChild("ItemOP2").GetComponent<Text>().text = "効果2：" + string.Format(GSD.OP_LIST_GL[_PssyEquip[i].OP2], _PssyEquip[i].OP2VALUE.ToString());
                            _homonObj.transform.FindChild("ItemOP3").GetComponent<Text>().text = "効果3：" + string.Format(GSD.OP_LIST_GL[_PssyEquip[i].OP3], _PssyEquip[i].OP3VALUE.ToString());
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<Image>().sprite = GSD.ITEMICONDIC[_PssyEquip[i].ID].ICON_IMG.sprite;
                            // Rank 0 uses the blank icon with dark text, 1 the rare icon with blue
                            // text, and 2 the legend icon with red text. Any other value keeps the
                            // prefab's icon and color.
                            switch (_PssyEquip[i].EQRANK)
                            {
                                case 0:
                                    _homonObj.transform.FindChild("RLIcon").GetComponent<Image>().sprite = GSD.NULLSP;
                                    _homonObj.transform.FindChild("ItemName").GetComponent<Text>().color = GSD.ColorGet("#323232FF");
                                    break;

                                case 1:
                                    _homonObj.transform.FindChild("RLIcon").GetComponent<Image>().sprite = GSD.RARESP;
                                    _homonObj.transform.FindChild("ItemName").GetComponent<Text>().color = GSD.ColorGet("#3F33FFFF");
                                    break;

                                case 2:
                                    _homonObj.transform.FindChild("RLIcon").GetComponent<Image>().sprite = GSD.LEGESP;
                                    _homonObj.transform.FindChild("ItemName").GetComponent<Text>().color = GSD.ColorGet("#CC4C4CFF");
                                    break;
                            }

                            int _tics = Random.Range(0, 7);

                            // The float overload of Random.Range includes both ends, so the price
                            // runs from ITEM_SELL × 0.3 to ITEM_SELL × 0.72. It is raised to at
                            // least 9812 and then floored. For ITEM_SELL 20000 the range is 6000
                            // to 14400: a draw of 7000 becomes 9812, and 12345.6 becomes 12345.
                            float _bux = Random.Range(GSD.ITEMDIC[_PssyEquip[i].ID].ITEM_SELL * 0.3f, GSD.ITEMDIC[_PssyEquip[i].ID].ITEM_SELL * 0.72f);

                            if (_bux <= 9812)
                            {
                                _bux = 9812;
                            }

                            int _buy = Mathf.FloorToInt(_bux);

                            _homonObj.transform.FindChild("ItemBuy/MImg").GetComponent<Image>().sprite = GSD.MAT_IMGLIST[_tics].sprite;
                            _homonObj.transform.FindChild("ItemBuy/ItemValue").GetComponent<Text>().text = _buy.ToString();


                            for (int g = 0; g < GSD.ITEMDIC[_PssyEquip[i].ID].ITEM_RARE; g++)
                            {
                                _homonObj.transform.FindChild("GoldStarOBJ/SFLGMENT" + g.ToString()).transform.localScale = new Vector2(1, 1);
                            }


                            _ids++;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc = new PASSY_C();
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMID = _PssyEquip[i].ID;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMPLUS = _PssyEquip[i].PLUSVALUE;
                            // ITEMELEM 1 marks equipment, and the count is fixed at 1. The plus
                            // value, rank and all three option pairs are copied, so both scripts
                            // hold the same piece the row displays.
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMELEM = 1;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMSELLVALUE = _buy;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEMMAT_ELEM = _tics;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_COUNT = 1;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_RANK = _PssyEquip[i].EQRANK;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP1 = _PssyEquip[i].OP1;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP1v = _PssyEquip[i].OP1VALUE;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP2 = _PssyEquip[i].OP2;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP2v = _PssyEquip[i].OP2VALUE;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP3 = _PssyEquip[i].OP3;
                            _homonObj.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>().psc.ITEM_OP3v = _PssyEquip[i].OP3VALUE;

                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc = new PASSY_C();
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMID = _PssyEquip[i].ID;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMPLUS = _PssyEquip[i].PLUSVALUE;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMELEM = 1;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMSELLVALUE = _buy;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEMMAT_ELEM = _tics;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_COUNT = 1;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_RANK = _PssyEquip[i].EQRANK;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP1 = _PssyEquip[i].OP1;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP1v = _PssyEquip[i].OP1VALUE;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP2 = _PssyEquip[i].OP2;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP2v = _PssyEquip[i].OP2VALUE;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP3 = _PssyEquip[i].OP3;
                            _homonObj.transform.FindChild("ItemIcon").GetComponent<PASSYEQDetailBtnScript>().psc.ITEM_OP3v = _PssyEquip[i].OP3VALUE;
                        }

                    }

                }//ランダムセット
            }
        }
    }

    /// <summary>
    /// Caches six skill shortcut slots and four item slots, each pairing an icon with a text.
    /// ASKILL_1 to ASKILL_3 sit at 0 to 2 and HSKILL_1 to HSKILL_3 at 3 to 5, each with a Lv text.
    /// PSS_1 to PSS_4 sit at 0 to 3, each with a Count text.
    /// </summary>
    public void SHORTCUT_GET()
    {
        GSD.SHORTCUT_S_ARRAY = new SHORTCUT_C[6];
        GSD.SHORTCUT_S_ARRAY[0] = new SHORTCUT_C(GameObject.Find("ASKILL_1").GetComponent<Image>(), GameObject.Find("ASKILL_1/Lv").GetComponent<Text>());
        GSD.SHORTCUT_S_ARRAY[1] = new SHORTCUT_C(GameObject.Find("ASKILL_2").GetComponent<Image>(), GameObject.Find("ASKILL_2/Lv").GetComponent<Text>());
        GSD.SHORTCUT_S_ARRAY[2] = new SHORTCUT_C(GameObject.Find("ASKILL_3").GetComponent<Image>(), GameObject.Find("ASKILL_3/Lv").GetComponent<Text>());
        GSD.SHORTCUT_S_ARRAY[3] = new SHORTCUT_C(GameObject.Find("HSKILL_1").GetComponent<Image>(), GameObject.Find("HSKILL_1/Lv").GetComponent<Text>());
        GSD.SHORTCUT_S_ARRAY[4] = new SHORTCUT_C(GameObject.Find("HSKILL_2").GetComponent<Image>(), GameObject.Find("HSKILL_2/Lv").GetComponent<Text>());
        GSD.SHORTCUT_S_ARRAY[5] = new SHORTCUT_C(GameObject.Find("HSKILL_3").GetComponent<Image>(), GameObject.Find("HSKILL_3/Lv").GetComponent<Text>());

        GSD.SHORTCUT_I_ARRAY = new SHORTCUT_C[4];
        GSD.SHORTCUT_I_ARRAY[0] = new SHORTCUT_C(GameObject.Find("PSS_1").GetComponent<Image>(), GameObject.Find("PSS_1/Count").GetComponent<Text>());
        GSD.SHORTCUT_I_ARRAY[1] = new SHORTCUT_C(GameObject.Find("PSS_2").GetComponent<Image>(), GameObject.Find("PSS_2/Count").GetComponent<Text>());
        GSD.SHORTCUT_I_ARRAY[2] = new SHORTCUT_C(GameObject.Find("PSS_3").GetComponent<Image>(), GameObject.Find("PSS_3/Count").GetComponent<Text>());
        GSD.SHORTCUT_I_ARRAY[3] = new SHORTCUT_C(GameObject.Find("PSS_4").GetComponent<Image>(), GameObject.Find("PSS_4/Count").GetComponent<Text>());

    }

    /// <summary>
    /// Fills the bag, spare and badge tables. L_KABAN_TABLE has 50 slots, but only slots 0 to 40
    /// are written, the last with −1; slots 41 to 49 stay 0. Each badge table gets 60 generated
    /// values plus a closing −1.
    /// </summary>
    public void TRADE_T_SET()
    {

        GSD.L_KABAN_TABLE = new int[50];
        GSD.L_KABAN_TABLE[0] = 30; //Lv1
        GSD.L_KABAN_TABLE[1] = 60; //Lv2
        GSD.L_KABAN_TABLE[2] = 90;
        GSD.L_KABAN_TABLE[3] = 120;
        GSD.L_KABAN_TABLE[4] = 160;
        GSD.L_KABAN_TABLE[5] = 200;
        GSD.L_KABAN_TABLE[6] = 250;
        GSD.L_KABAN_TABLE[7] = 300;
        GSD.L_KABAN_TABLE[8] = 350;
        GSD.L_KABAN_TABLE[9] = 400;
        GSD.L_KABAN_TABLE[10] = 500;
        GSD.L_KABAN_TABLE[11] = 600;
        GSD.L_KABAN_TABLE[12] = 700;
        GSD.L_KABAN_TABLE[13] = 800;
        GSD.L_KABAN_TABLE[14] = 900;
        GSD.L_KABAN_TABLE[15] = 1000;
        GSD.L_KABAN_TABLE[16] = 1100;
        GSD.L_KABAN_TABLE[17] = 1200;
        GSD.L_KABAN_TABLE[18] = 1300;
        GSD.L_KABAN_TABLE[19] = 1400;
        GSD.L_KABAN_TABLE[20] = 1500;
        GSD.L_KABAN_TABLE[21] = 1650;
        GSD.L_KABAN_TABLE[22] = 1800;
        GSD.L_KABAN_TABLE[23] = 1950;
        GSD.L_KABAN_TABLE[24] = 2100;
        GSD.L_KABAN_TABLE[25] = 2250;
        GSD.L_KABAN_TABLE[26] = 2400;
        GSD.L_KABAN_TABLE[27] = 2600;
        GSD.L_KABAN_TABLE[28] = 2800;
        GSD.L_KABAN_TABLE[29] = 3000;
        GSD.L_KABAN_TABLE[30] = 3200;
        GSD.L_KABAN_TABLE[31] = 3400;
        GSD.L_KABAN_TABLE[32] = 3600;
        GSD.L_KABAN_TABLE[33] = 3800;
        GSD.L_KABAN_TABLE[34] = 4000;
        GSD.L_KABAN_TABLE[35] = 4300;
        GSD.L_KABAN_TABLE[36] = 4600;
        GSD.L_KABAN_TABLE[37] = 5000;
        GSD.L_KABAN_TABLE[38] = 5500;
        GSD.L_KABAN_TABLE[39] = 6000;
        GSD.L_KABAN_TABLE[40] = -1;

        GSD.L_YOBI_TABLE = new int[20];
        // The −1 entries sit at slots 9, 12 and 19, between and after the positive costs.
        GSD.L_YOBI_TABLE[0] = 200;//2
        GSD.L_YOBI_TABLE[1] = 400;//3
        GSD.L_YOBI_TABLE[2] = 600;//4
        GSD.L_YOBI_TABLE[3] = 1200;//5
        GSD.L_YOBI_TABLE[4] = 1600;//6
        GSD.L_YOBI_TABLE[5] = 2500;//7
        GSD.L_YOBI_TABLE[6] = 4000;//8
        GSD.L_YOBI_TABLE[7] = 5700;//9
        GSD.L_YOBI_TABLE[8] = 7500;//10
        GSD.L_YOBI_TABLE[9] = -1;//11
        GSD.L_YOBI_TABLE[10] = 12000;//12
        GSD.L_YOBI_TABLE[11] = 20000;//13
        GSD.L_YOBI_TABLE[12] = -1;
        GSD.L_YOBI_TABLE[13] = 58000;//16
        GSD.L_YOBI_TABLE[14] = 67000;//17
        GSD.L_YOBI_TABLE[15] = 80000;//18
        GSD.L_YOBI_TABLE[16] = 90000;//19
        GSD.L_YOBI_TABLE[17] = 99000;//20
        GSD.L_YOBI_TABLE[18] = 99999;//21
        GSD.L_YOBI_TABLE[19] = -1;//-

        int _count = 5;

        GSD.GOLD_BADGE_TABLE = new List<int>();
        // Each value is i times the current step. The step grows by 5 after every multiple of ten,
        // beginning right after i = 0. So i = 0 gives 0, later replaced by 5. i = 1 to 9 give 10
        // to 90, i = 10 gives 100, and i = 11 gives 165 at step 15. The −1 ends up at index 60.
        for (int i = 0; i < 60; i++)
        {
            GSD.GOLD_BADGE_TABLE.Add(_count * i);
            if (i % 10 == 0)
            {
                _count += 5;
            }
        }
        GSD.GOLD_BADGE_TABLE[0] = 5;
        GSD.GOLD_BADGE_TABLE.Add(-1);

        _count = 10;

        GSD.EXP_BADGE_TABLE = new List<int>();
        // Same scheme with a starting step of 10 grown by 20. i = 0 gives 0, replaced by 5. i = 1
        // to 9 give 30 to 270, and i = 10 gives 300. Step 50 then makes i = 11 give 550.
        for (int i = 0; i < 60; i++)
        {
            GSD.EXP_BADGE_TABLE.Add(_count * i);
            if (i % 10 == 0)
            {
                _count += 20;
            }
        }
        GSD.EXP_BADGE_TABLE[0] = 5;
        GSD.EXP_BADGE_TABLE.Add(-1);

        _count = 0;




    }


    /// <summary>
    /// Builds a 5001-entry experience table. Entries 0 to 4999 come from a growing base: each is
    /// base × i plus a truncated tenth of the base. On every fifth i the base grows by 1.5 % while
    /// i is below 800, and also by 15 % while i is below 250, each step truncated. Entry 3000 is
    /// then set to −1, and entries 0 to 15 are replaced with fixed values.
    /// </summary>
    public void EXP_GET()
    {
        GSD.EXP_TABLE = new long[5001];

        long _exp = 85;
        double _hosei = 0.1;

        for (int i = 0; i < 5000; i++)
        {
            // Trace: at i = 0 the entry is 0 + 8 = 8, then the base goes 85 to 86 after the 1.5 %
            // step and to 98 after the 15 % step. At i = 1 the entry is 98 + 9 = 107.
            GSD.EXP_TABLE[i] = (_exp * i) + (long)(_exp * _hosei);

            if (i < 800 && i % 5 == 0)
            {
                _exp = (long)(_exp * 1.015);
            }

            if (i < 250 && i % 5 == 0)
            {
                _exp = (long)(_exp * 1.15);
            }
        }

        //最大Lv
        GSD.EXP_TABLE[3000] = -1;

        //固有テーブル
        GSD.EXP_TABLE[0] = 120; //Lv1
        // The fixed values overwrite entries 0 to 15 after the loop, so the formula only takes
        // effect from index 16.
        GSD.EXP_TABLE[1] = 120;
        GSD.EXP_TABLE[2] = 140;
        GSD.EXP_TABLE[3] = 180;
        GSD.EXP_TABLE[4] = 250;
        GSD.EXP_TABLE[5] = 330;
        GSD.EXP_TABLE[6] = 400;
        GSD.EXP_TABLE[7] = 450;
        GSD.EXP_TABLE[8] = 550;
        GSD.EXP_TABLE[9] = 620;
        GSD.EXP_TABLE[10] = 750;
        GSD.EXP_TABLE[11] = 900; //Lv12
        GSD.EXP_TABLE[12] = 1050;
        GSD.EXP_TABLE[13] = 1300;
        GSD.EXP_TABLE[14] = 1500;
        GSD.EXP_TABLE[15] = 2000; //Lv16
    }

    /// <summary>
    /// Caches stage cover, sprite and field objects and builds both stage lists. The cover and
    /// sprite arrays are filled from index 1, so slot 0 stays null. STAGE_COUNTER must be below 50.
    /// STAGE_SP_COUNTER must be below 5 for the covers and below 10 for the sprites.
    /// </summary>
    public void STAGE_GET()
    {
        GSD.STAGE_HUTA_OBJ = new Transform[50];
        string _st = "STAGE_";


        for (int i = 1; i < GSD.STAGE_COUNTER + 1; i++)
        {
            // Each cover is named STAGE_n followed by h, for example STAGE_3h for stage 3.
            GSD.STAGE_HUTA_OBJ[i] = GameObject.Find(_st + i.ToString() + "h").transform;
        }

        GSD.STAGE_SP_HUTA_OBJ = new Transform[5];
        _st = "SP_";

        for (int i = 1; i < GSD.STAGE_SP_COUNTER + 1; i++)
        {
            GSD.STAGE_SP_HUTA_OBJ[i] = GameObject.Find(_st + i.ToString() + "h").transform;
        }
        GSD.STAGENAME_TEXT = GameObject.Find("BottomWnd/StageName").GetComponent<Text>();
        GSD.STAGELV_VALUE_TEXT = GameObject.Find("BottomWnd/StageLvValue").GetComponent<Text>();
        GSD.STAGE_F_VALUE_TEXT = GameObject.Find("BottomWnd/StageFieldValue").GetComponent<Text>();
        GSD.STAGEGO_BTN = GameObject.Find("BottomWnd/StageGoBTN");
        GSD.FIELD_GUI = GameObject.Find("FIELD_GUI");
        GSD.EQAUTOGET_SPACE = GameObject.Find("EQAUTOGET");
        GSD.MOB_GROUP = GameObject.Find("MOBGROUP");
        GSD.MOBHP_VAR_GROUP = GameObject.Find("MOBHP_VAR_GROUP");
        GSD.MOBHP_VAR_GROUP_TR = GameObject.Find("MOBHP_VAR_GROUP").transform;
        GSD.MOBHP_VAR_TR = GameObject.Find("MOBHPVAR").transform;
        GSD.MOBNAME = GameObject.Find("MOBNAME").GetComponent<Text>();
        GSD.MOBHPVAR_VALUE_TEXT = GameObject.Find("MOBHPVALUE").GetComponent<Text>();
        GSD.MOBHPVAR_VALUE_TEXT.text = string.Empty;
        GSD.NOWFIELD_NAME_TEXT = GameObject.Find("FIELDNAME").GetComponent<Text>();
        GSD.A_ATKCOL = (GameObject)Resources.Load("A_ATKCOL");
        GSD.ART_GETWND = (GameObject)Resources.Load("ART_GETWND");
        GSD.PLAYER_OBJ = GameObject.Find("PLAYERGROUP");
        GSD.IWindowsSHOW = (GameObject)Resources.Load("INFOWND");
        GSD.PASSYITEM_GL = (GameObject)Resources.Load("PASSYITEM");
        // FIELD_GUI is deactivated right after the objects beneath it were found, while it was
        // still active.
        GSD.FIELD_GUI.SetActive(false);

        GSD.FIELD_PET_LIST = new List<GameObject>();
        GSD.FIELD_PET_LIST.Add(GameObject.Find("PET_1"));
        GSD.FIELD_PET_LIST.Add(GameObject.Find("PET_2"));
        GSD.FIELD_PET_LIST.Add(GameObject.Find("PET_3"));
        GSD.FIELD_PET_LIST.Add(GameObject.Find("PET_4"));

        GSD.STAGE_SPRITE_OBJ = new Transform[50];
        GSD.STAGE_SP_SPRITE_OBJ = new Transform[10];

        _st = "ST";
        for (int i = 1; i < GSD.STAGE_COUNTER + 1; i++)
        {
            // Stage sprites STn are cached and then deactivated; the special ones SPSTn follow the
            // same pattern.
            GSD.STAGE_SPRITE_OBJ[i] = GameObject.Find(_st + i.ToString()).transform;
            GSD.STAGE_SPRITE_OBJ[i].gameObject.SetActive(false);
        }

        _st = "SPST";
        for (int i = 1; i < GSD.STAGE_SP_COUNTER + 1; i++)
        {
            GSD.STAGE_SP_SPRITE_OBJ[i] = GameObject.Find(_st + i.ToString()).transform;
            GSD.STAGE_SP_SPRITE_OBJ[i].gameObject.SetActive(false);
        }
        GSD.PP_ENEMY = GameObject.Find("POP_POINT_ENEMY").transform;
        GSD.PP_PLAYER = GameObject.Find("POP_POINT_PLAYER").transform;
        GSD.PET_OBJ = new List<SpriteRenderer>();
        // One sprite renderer per pet cage slot, from PETGROUP/PET_1 up to PET_CAGE_MAX, added
        // from list index 0.
        for (int i = 1; i <= GSD.PET_CAGE_MAX; i++)
        {
            GSD.PET_OBJ.Add(GameObject.Find("PETGROUP/PET_" + i.ToString()).GetComponent<SpriteRenderer>());
        }

        // Only slots 1 to 3 are filled; slots 0 and 4 stay null.
        GSD.SPAGE_ARRAY = new Transform[5];
        GSD.SPAGE_ARRAY[1] = GameObject.Find("SPAGE1").transform;
        GSD.SPAGE_ARRAY[2] = GameObject.Find("SPAGE2").transform;
        GSD.SPAGE_ARRAY[3] = GameObject.Find("SPAGE3").transform;

        GSD.STAGE_LIST_GL = new List<STAGE_C>();

        // Normal stages get ids from 1 upward in list order, so stage n sits at index n − 1.
        // REBORN reads the list through STAGE_NO_GL − 1.
        int _sid = 1;

        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "のどかな平原", 0, 1, 1, 5, 20, 10)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "深い森", 0, 1, 5, 10, 50, 10)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "暗闇トンネル", 0, 1, 10, 22, 60, 10)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "夜明けの砂漠", 0, 1, 22, 35, 70, 10)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "不思議な岩山", 0, 1, 35, 50, 80, 10)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "スパイダーネスト", 0, 1, 50, 75, 100, 15)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "炎の草原", 0, 1, 75, 100, 110, 15)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "深淵の鍾乳洞", 0, 1, 100, 120, 140, 15)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "古びた館", 0, 1, 120, 140, 130, 20)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "寂れた水源", 0, 1, 140, 160, 140, 20)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "クリスタルロード", 0, 1, 160, 180, 150, 20)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "静かな孤島", 0, 1, 180, 210, 160, 20)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "恐怖の沼", 0, 1, 210, 230, 180, 20)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "スノウケイブ", 0, 1, 230, 250, 200, 20)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "神々の森", 0, 1, 250, 280, 220, 20)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "ウォーターフォール", 0, 1, 280, 310, 230, 25)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "秘密の神殿", 0, 1, 310, 345, 250, 25)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "神殿の扉", 0, 1, 345, 370, 280, 25)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "夢幻回廊", 0, 1, 370, 440, 300, 25)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "リプレリア", 0, 1, 440, 500, 99999999, 25)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "ミステリースペース", 0, 1, 640, 700, 300, 30)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "魔神の玉座", 0, 1, 700, 770, 300, 30)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "ルインスラム", 0, 1, 770, 840, 300, 30)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "地下牢獄", 0, 1, 840, 920, 300, 30)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "忘れられた土地", 0, 1, 920, 1000, 300, 30)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "ラヴァストーム", 0, 1, 1000, 1100, 400, 30)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "地獄の門", 0, 1, 1100, 1200, 400, 30)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "ブラッディフォレスト", 0, 1, 1200, 1350, 500, 35)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "ロストワールド", 0, 1, 1350, 1500, 500, 35)); _sid++;
        GSD.STAGE_LIST_GL.Add(new STAGE_C(_sid, "イン・グレイヴ", 0, 1, 1500, 2000, 600, 35)); _sid++;
        //SPステージ

        _sid = 1;
        // Special stages restart at id 1 and are read through STAGE_SP_NO_GL − 1.
        GSD.STAGE_SP_LIST_GL = new List<STAGE_C>();
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(_sid, "世代交代窓口", 0, 1, 1, 9999, 999999, 0)); _sid++;
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(_sid, "幽霊船", 0, 1, 100, 150, 500, 35)); _sid++;
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(_sid, "鎖の迷宮", 0, 1, 420, 500, 800, 40)); _sid++;
        GSD.STAGE_SP_LIST_GL.Add(new STAGE_C(_sid, "スカイライト", 0, 1, 850, 1000, 1200, 45)); _sid++;

        // STAGE_LOAD runs only after both lists exist, and STAGE_OFF follows it.
        GSD.STAGE_LOAD();
        GSD.STAGE_OFF();
    }


    /// <summary>
    /// Builds three shop cost tables, each sized GSD.LvMax + 2. The strengthen table writes up to
    /// index 25, so LvMax must be at least 24, or an assignment throws IndexOutOfRangeException.
    /// Slots that are never written stay 0.
    /// </summary>
    public void OMISE_TABLESET()
    {
        int _limit = GSD.LvMax;

        GSD.SHOP_KOUKANTABLE_GL = new int[_limit + 2];

        GSD.SHOP_KOUKANTABLE_GL[0] = 0;
        GSD.SHOP_KOUKANTABLE_GL[1] = 30;
        GSD.SHOP_KOUKANTABLE_GL[2] = 130;
        GSD.SHOP_KOUKANTABLE_GL[3] = 340;
        GSD.SHOP_KOUKANTABLE_GL[4] = 620;
        GSD.SHOP_KOUKANTABLE_GL[5] = 1260;
        GSD.SHOP_KOUKANTABLE_GL[6] = 2510;
        GSD.SHOP_KOUKANTABLE_GL[7] = 4000;
        GSD.SHOP_KOUKANTABLE_GL[8] = 5500;
        GSD.SHOP_KOUKANTABLE_GL[9] = 7000;
        GSD.SHOP_KOUKANTABLE_GL[10] = 9500;
        GSD.SHOP_KOUKANTABLE_GL[11] = 13000;
        GSD.SHOP_KOUKANTABLE_GL[12] = 20000;
        GSD.SHOP_KOUKANTABLE_GL[13] = -1;

        GSD.SHOP_KYOUKATABLE_GL = new int[_limit + 2];

        int _set = 20;
        int _count = 0;

        // Each entry is step × i, and the step triples after every five entries. i = 0 to 4 give 0
        // to 80 at step 20, and i = 5 to 9 give 300 to 540 at step 60. i = 10 gives 1800 at step
        // 180, and so on up to i = 24 at 38880, which is then overwritten with 50000.
        for (int i = 0; i < 25; i++)
        {
            GSD.SHOP_KYOUKATABLE_GL[i] = _set * i;
            _count++;
            if (_count == 5)
            {
                _set = _set * 3;
                _count = 0;
            }
        }
        GSD.SHOP_KYOUKATABLE_GL[24] = 50000;
        GSD.SHOP_KYOUKATABLE_GL[25] = -1;

        GSD.SHOP_RENSEITABLE_GL = new int[_limit + 2];

        GSD.SHOP_RENSEITABLE_GL[0] = 0;
        GSD.SHOP_RENSEITABLE_GL[1] = 1200;
        GSD.SHOP_RENSEITABLE_GL[2] = 4500;
        GSD.SHOP_RENSEITABLE_GL[3] = -1;
        GSD.SHOP_RENSEITABLE_GL[4] = -1;
        GSD.SHOP_RENSEITABLE_GL[5] = -1;
    }

    /// <summary>
    /// Builds ITEMICONDIC from every child of ITEMICONALL, keyed by the child's name without its
    /// first two characters, so IC0001 becomes 0001. Each entry keeps the Image and its
    /// RectTransform size. If two names match after those two characters, Dictionary.Add throws
    /// ArgumentException. The blank, rare and legend sprites are cached afterwards.
    /// </summary>
    public void ALLICONGET()
    {
        GSD.ITEMICONDIC = new Dictionary<string, ITEM_ICON_C>();

        GameObject _allicons = GameObject.Find("ITEMICONALL");
        foreach (Transform _child in _allicons.transform)
        {
            float _ix = _child.gameObject.transform.GetComponent<RectTransform>().sizeDelta.x;
            float _iy = _child.gameObject.transform.GetComponent<RectTransform>().sizeDelta.y;
            ITEM_ICON_C _iic = new ITEM_ICON_C(_child.gameObject.GetComponent<Image>(), _ix, _iy);

            GSD.ITEMICONDIC.Add(_child.gameObject.name.Substring(2), _iic);
        }
        GSD.NULLSP = GameObject.Find("IC9999").GetComponent<Image>().sprite;
        GSD.RARESP = GameObject.Find("rareicon_buff").GetComponent<Image>().sprite;
        GSD.LEGESP = GameObject.Find("legeicon_buff").GetComponent<Image>().sprite;
    }

    /// <summary>
    /// Shows a message label under TIPSOBJECT with a punch-scale animation, but only while
    /// PLAYER_C.KEIRYOU is 0. An elem of 1 places it 63 pixels below center, and any other elem
    /// keeps it centered. Screen.width / 2 is integer division, so an odd width drops half a pixel.
    /// </summary>
    public void POP_F_MESSAGE(string mes, int elem)
    {
        if (PLAYER_C.KEIRYOU == 0)
        {
            float _mp = 0;
            if (elem == 1)
            {
                _mp = -63;
            }
            GameObject _homonObj = Instantiate(GSD.LABELWND_GL, new Vector2(Screen.width / 2, (Screen.height / 2) + _mp), Quaternion.identity) as GameObject;

            if (_homonObj != null)
            {
                _homonObj.transform.SetParent(GSD.TIPSOBJECT.transform);
                _homonObj.transform.FindChild("LTEXT").GetComponent<Text>().text = mes.ToString();
                iTween.PunchScale(_homonObj, iTween.Hash("x", 0.22, "y", 0.22, "delay", 0.1, "time", 0.3));
            }
        }
    }

    /// <summary>
    /// Spawns the text prefab five pixels left of screen center on the main canvas. Unlike the
    /// other popups in this class, it does not check KEIRYOU.
    /// </summary>
    public void InstantText(string mess)
    {
        GameObject _McText = Instantiate(GSD.TextRes_GL, new Vector2((Screen.width / 2) - 5, (Screen.height / 2)), Quaternion.identity) as GameObject;

        if (_McText != null)
        {
            _McText.transform.SetParent(GSD.CANVAS_GL.transform);
            _McText.GetComponent<Text>().text = mess.ToString();
        }
    }

    /// <summary>
    /// Spawns damage text at the enemy group's screen position, but only while KEIRYOU is 0. One
    /// random offset from −5 to 5 is added to both x and y, so the jitter lies along a diagonal. A
    /// critical hit turns the text red, prefixes it with Critical!! and a newline, and spawns
    /// effect AEF_GL[2] with its own offset from −20 to 20.
    /// </summary>
    public void POP_DAMAGE(string dmt, bool cflg)
    {
        if (PLAYER_C.KEIRYOU == 0)
        {
            GameObject _DMObj = Instantiate(GSD.DamageTAnim, new Vector3(0, 0, 20), Quaternion.identity) as GameObject;

            if (_DMObj != null)
            {
                float _range = Random.Range(-5f, 5f);
                _DMObj.transform.SetParent(GSD.DGroupGL.transform);
                _DMObj.transform.position = Camera.main.WorldToScreenPoint(GSD.MOB_GROUP.transform.position);
                _DMObj.transform.position = new Vector2(_DMObj.transform.position.x + _range, _DMObj.transform.position.y + _range);

                if (cflg == true)
                {
                    _DMObj.transform.FindChild("DMText").GetComponent<Text>().color = new Color(1f, 0.1f, 0.1f);
                    dmt = "Critical!!\n" + dmt;
                    MBUFF = Instantiate(GSD.AEF_GL[2], new Vector3(0, 0, 20), Quaternion.identity) as GameObject;

                    if (MBUFF != null)
                    {
                        _range = Random.Range(-20f, 20f);
                        MBUFF.transform.SetParent(GSD.EGroupGL.transform);
                        MBUFF.transform.position = Camera.main.WorldToScreenPoint(GSD.MOB_GROUP.transform.position);
                        MBUFF.transform.position = new Vector2(MBUFF.transform.position.x + _range, MBUFF.transform.position.y + _range);
                    }
                }

                _DMObj.transform.FindChild("DMText").GetComponent<Text>().text = dmt.ToString();

                // The MISS check runs after the critical prefix is added. So only a non-critical
                // call whose text is exactly MISS plays the miss sound and gets the grey color.
                if (dmt == "MISS")
                {
                    GSD.MissAudio.GetComponent<ClipPlayScript>().acPlay();
                    _DMObj.transform.FindChild("DMText").GetComponent<Text>().color = GSD.ColorGet("#DFDFDFCC");
                }

                _DMObj.transform.localScale = new Vector2(1, 1);
            }
        }
    }

    /// <summary>
    /// Spawns the level-up text 60 pixels above the current pointer position on the main canvas.
    /// PUpInstantText and RUpInstantText do the same with their own prefabs. SuccessText and
    /// FailedText use a 75-pixel offset.
    /// </summary>
    public void LvUpInstantText()
    {
        GameObject _LvUpText = Instantiate(GSD.LvUpTextAnimOBJ_GL, new Vector2(Input.mousePosition.x, Input.mousePosition.y + 60), Quaternion.identity) as GameObject;

        if (_LvUpText != null)
        {
            _LvUpText.transform.SetParent(GSD.CANVAS_GL.transform);
        }
    }

    public void PUpInstantText()
    {
        GameObject _LvUpText = Instantiate(GSD.PUpTextAnimOBJ_GL, new Vector2(Input.mousePosition.x, Input.mousePosition.y + 60), Quaternion.identity) as GameObject;

        if (_LvUpText != null)
        {
            _LvUpText.transform.SetParent(GSD.CANVAS_GL.transform);
        }
    }

    public void RUpInstantText()
    {
        GameObject _LvUpText = Instantiate(GSD.RUpTextAnimOBJ_GL, new Vector2(Input.mousePosition.x, Input.mousePosition.y + 60), Quaternion.identity) as GameObject;
        if (_LvUpText != null)
        {
            _LvUpText.transform.SetParent(GSD.CANVAS_GL.transform);
        }
    }

    public void SuccessText()
    {
        GameObject _LvUpText = Instantiate(GSD.EQ_UPTextAnimOBJ, new Vector2(Input.mousePosition.x, Input.mousePosition.y + 75), Quaternion.identity) as GameObject;
        if (_LvUpText != null)
        {
            _LvUpText.transform.SetParent(GSD.CANVAS_GL.transform);
        }
    }

    public void FailedText()
    {
        GameObject _LvUpText = Instantiate(GSD.EQ_FailTextAnimOBJ, new Vector2(Input.mousePosition.x, Input.mousePosition.y + 75), Quaternion.identity) as GameObject;
        if (_LvUpText != null)
        {
            _LvUpText.transform.SetParent(GSD.CANVAS_GL.transform);
        }
    }

    /// <summary>
    /// Spawns a band label with the given text at the OBIKITEN anchor. The object's name takes a
    /// random suffix from 0 to 9998, so two labels can share a name. The first position assignment
    /// is overwritten by the anchor's position on the next line.
    /// </summary>
    public void LABEL_POPUP(string sname)
    {
        GameObject OBUFF = Instantiate(GSD.OBIOBJ, new Vector3(0, 0, 20), Quaternion.identity) as GameObject;

        if (OBUFF != null)
        {
            OBUFF.name = "OBUFF" + Random.Range(0, 9999).ToString();
            OBUFF.transform.SetParent(GSD.OBIKITEN);
            OBUFF.transform.position = Camera.main.WorldToScreenPoint(OBUFF.transform.position);
            OBUFF.transform.position = new Vector2(GSD.OBIKITEN.position.x, GSD.OBIKITEN.position.y);
            OBUFF.transform.FindChild("Text").GetComponent<Text>().text = sname;
            OBUFF.transform.localScale = new Vector2(1, 1);
        }
    }

    /// <summary>
    /// Draws an option number, making listed numbers rarer by redrawing. The first draw is 1 to
    /// Count − 1. A hit on one of sixteen listed numbers is redrawn from 0 to Count − 1. A hit on
    /// one of seven numbers in that redraw is drawn again, and an 11 there gets one final draw. The
    /// last draw is kept as is, so 0 or a listed number can still come back.
    /// </summary>
    public int OPNO_RANDGET()
    {
        int _add = 0;
        _add = Random.Range(1, GSD.OP_LIST_GL.Count);

        if (_add == 9 || _add == 11 || _add == 14 || _add == 15 || _add == 27 || _add == 30 || _add == 31 || _add == 32 || _add == 33 || _add == 35 || _add == 43 || _add == 44 || _add == 45 || _add == 46 || _add == 47 || _add == 48)
        {
            _add = Random.Range(0, GSD.OP_LIST_GL.Count);
            if (_add == 11 || _add == 14 || _add == 15 || _add == 30 || _add == 33 || _add == 43 || _add == 46)
            {
                _add = Random.Range(0, GSD.OP_LIST_GL.Count);
                if (_add == 11)
                {
                    _add = Random.Range(0, GSD.OP_LIST_GL.Count);
                }
            }
        }

        return _add;
    }

    //ドロップ等用

    public int OPNO_RANDGET_DROP()
    {
        // Starts with the same draw as OPNO_RANDGET, but uses a different second set and has no
        // third redraw. A stage rule follows: if the result is one of fourteen listed numbers and
        // the stage number is below 8 and not 99, the result becomes a number from 20 to 24. For
        // example, a 43 in stage 3 is replaced, while a 43 in stage 10 or 99 is kept.
        int _add = 0;

        _add = Random.Range(1, GSD.OP_LIST_GL.Count);

        if (_add == 9 || _add == 11 || _add == 14 || _add == 15 || _add == 27 || _add == 30 || _add == 31 || _add == 32 || _add == 33 || _add == 35 || _add == 43 || _add == 44 || _add == 45 || _add == 46 || _add == 47 || _add == 48)
        {
            _add = Random.Range(0, GSD.OP_LIST_GL.Count);
            if (_add == 11 || _add == 30 || _add == 33 || _add == 43 || _add == 45 || _add == 46)
            {
                _add = Random.Range(0, GSD.OP_LIST_GL.Count);
            }
        }

        if (_add == 11 || _add == 14 || _add == 15 || _add == 30 || _add == 31 || _add == 32 || _add == 33 || _add == 35 || _add == 28 || _add == 43 || _add == 44 || _add == 45 || _add == 46 || _add == 47)
        {
            if (GSD.STAGE_NO_GL < 8 && GSD.STAGE_NO_GL != 99)
            {
                _add = Random.Range(20, 25);
            }
        }

        return _add;
    }

    /// <summary>
    /// Picks a pet index from 0 to PETDIC.Count − 1, biased toward low indices. A result of 5 or
    /// more is redrawn once; if the redraw is 8 or more, a third draw is kept as is. With ten pets,
    /// the first draw lands below 5 half the time.
    /// </summary>
    public int PET_SELECTRAND()
    {
        int _px = Random.Range(0, GSD.PETDIC.Count);

        if (_px >= 5)
        {
            _px = Random.Range(0, GSD.PETDIC.Count);
            if (_px >= 8)
            {
                _px = Random.Range(0, GSD.PETDIC.Count);
            }
        }
        return _px;
    }

    /// <summary>
    /// Spawns floating text beside the player object P_2, shifted by margin along x, but only while
    /// KEIRYOU is 0. Color 3 uses red when cflg is true and light grey otherwise, at size 30, and
    /// punches P_2's scale. Colors 4, 5 and 6 set white, green and blue at size 26. Any other value
    /// keeps the prefab's look. The object is kept in MBUFF.
    /// </summary>
    public void TextShow(string dmtext, float margin, int color, bool cflg)
    {

        if (PLAYER_C.KEIRYOU == 0)
        {
            MBUFF = Instantiate(GSD.HEAL_SHOW, new Vector3(0, 0, 20), Quaternion.identity) as GameObject;

            if (MBUFF != null)
            {
                MBUFF.transform.FindChild("DMText").GetComponent<Text>().text = dmtext;

                switch (color)
                {
                    case 3:
                        if (cflg == true)
                        {
                            MBUFF.transform.FindChild("DMText").GetComponent<Text>().color = GSD.ColorGet("#FF4545FF");
                        }
                        else
                        {
                            MBUFF.transform.FindChild("DMText").GetComponent<Text>().color = GSD.ColorGet("#E2E2E2FF");
                        }
                        MBUFF.transform.FindChild("DMText").GetComponent<Text>().fontSize = 30;
                        GSD.P_2.transform.localScale = new Vector2(1, 1);
                        iTween.PunchScale(GSD.P_2, iTween.Hash("x", 0.35, "y", 0.35, "delay", 0, "time", 0.16));
                        break;

                    case 4:
                        MBUFF.transform.FindChild("DMText").GetComponent<Text>().color = GSD.ColorGet("#FFFFFFDD");
                        MBUFF.transform.FindChild("DMText").GetComponent<Text>().fontSize = 26;
                        break;

                    case 5:
                        MBUFF.transform.FindChild("DMText").GetComponent<Text>().color = GSD.ColorGet("#009519DD");
                        MBUFF.transform.FindChild("DMText").GetComponent<Text>().fontSize = 26;
                        break;

                    case 6:
                        MBUFF.transform.FindChild("DMText").GetComponent<Text>().color = GSD.ColorGet("#7DA3FFDD");
                        MBUFF.transform.FindChild("DMText").GetComponent<Text>().fontSize = 26;
                        break;
                }

                MBUFF.transform.SetParent(GSD.EGroupGL.transform);
                MBUFF.transform.position = Camera.main.WorldToScreenPoint(new Vector2(GSD.P_2.transform.position.x + margin, GSD.P_2.transform.position.y));
            }
        }
    }

    /// <summary>
    /// Shows the scroll counts and the bonus label. Each up scroll adds 5 percent, so 3 scrolls
    /// read + 15 ％. The protection text is appended when at least one guard scroll is held.
    /// </summary>
    public void RANKUP_SET()
    {
        GameObject.Find("MakiCount").GetComponent<Text>().text = GSD.UpScroll.ToString();
        GameObject.Find("GuardCount").GetComponent<Text>().text = GSD.GuardScroll.ToString();

        if (GSD.GuardScroll >= 1)
        {
            GameObject.Find("rankuplabel_text").GetComponent<Text>().text = "+ " + (GSD.UpScroll * 5).ToString() + " ％　破壊保護";
        }
        else
        {
            GameObject.Find("rankuplabel_text").GetComponent<Text>().text = "+ " + (GSD.UpScroll * 5).ToString() + " ％";
        }
    }

    /// <summary>
    /// Returns whether an attack hits. Avoid is first scaled by 100 / hit. The chance is then the
    /// base plus hit minus the scaled avoid, with a base of 100 when peflg is 0 and 65 otherwise.
    /// The chance is held to at least 1, or at least 20 when peflg is 0, and compared with a random
    /// float from 0 to 100. Example: hit 50, avoid 40, peflg 0 gives a scale of 2, avoid 80, and a
    /// chance of 100 + 50 − 80 = 70. The same inputs with peflg 1 give 35.
    /// </summary>
    public bool HitCalc(float hit, float avoid, int peflg)
    {
        bool _bf = true;
        float _hf;
        float _h2f = 0;
        float _h3f = 65;

        if (peflg == 0)
        {
            _h3f = 100;
        }

        _h2f = 100 / hit;

        avoid *= _h2f;

        _hf = _h3f + (hit - avoid);

        if (_hf <= 1)
        {
            _hf = 1;
        }

        if (_hf <= -300 && peflg == 1)
        {
            return false;
        }

        if (peflg == 0 && _hf <= 20)
        {
            _hf = 20;
        }

        if (_hf >= Random.Range(0f, 100f))
        {
            _bf = true;
        }
        else
        {
            _bf = false;
        }

        return _bf;
    }

    /// <summary>
    /// Computes the tree's material yield. Material points are first raised by 10 % per tree level
    /// above 1. They are then multiplied by 1.2 at level 3 and again at level 5, by 1.3 at 10, by
    /// 1.5 at 20 and again at 30, and by 2 at 40, and finally floored. Example: 100 points at level
    /// 5 give 140, then 168, then 201.6, so 201.
    /// </summary>
    public int MTPGET()
    {
        float _mt = PLAYER_C.PL_MATERIAL_POINT;
        _mt = _mt * (1 + ((PLAYER_C.PL_TIMEBER - 1) * 0.1f));

        if (PLAYER_C.PL_TIMEBER >= 3)
        {
            _mt = _mt * 1.2f;
        }

        if (PLAYER_C.PL_TIMEBER >= 5)
        {
            _mt = _mt * 1.2f;
        }

        if (PLAYER_C.PL_TIMEBER >= 10)
        {
            _mt = _mt * 1.3f;
        }

        if (PLAYER_C.PL_TIMEBER >= 20)
        {
            _mt = _mt * 1.5f;
        }
        if (PLAYER_C.PL_TIMEBER >= 30)
        {
            _mt = _mt * 1.5f;
        }
        if (PLAYER_C.PL_TIMEBER >= 40)
        {
            _mt = _mt * 2f;
        }

        return Mathf.FloorToInt(_mt);
    }

    /// <summary>
    /// Shows the points, the tree level, the yield from MTPGET, and the level-up cost read from
    /// MATERIALTREE_TABLE at index PL_TIMEBER. The table has 46 entries, so PL_TIMEBER must stay
    /// below 46.
    /// </summary>
    public void MATERIALTREE_LABEL_SET()
    {
        int _val = GSD.COGL_SCRIPT.MTPGET();

        GameObject.Find("MT_V").GetComponent<Text>().text = PLAYER_C.PL_MATERIAL_POINT + " ％";
        GameObject.Find("MT_LV").GetComponent<Text>().text = PLAYER_C.PL_TIMEBER.ToString();
        GameObject.Find("MT_GETMT").GetComponent<Text>().text = _val + "個";
        GameObject.Find("MTLVUPBTN/MTPCounter").GetComponent<Text>().text = GSD.MATERIALTREE_TABLE[PLAYER_C.PL_TIMEBER].ToString();

    }

    /// <summary>
    /// Spawns a message window at screen center on the main canvas with a short punch-scale
    /// animation.
    /// </summary>
    public void ETC_WINDOWSHOW(string Message)
    {
        GameObject ETCOBJ = Instantiate(GSD.ETCWINDOW, new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;

        if (ETCOBJ != null)
        {
            ETCOBJ.transform.SetParent(GSD.CANVAS_GL.transform);
            ETCOBJ.transform.FindChild("ETCText").GetComponent<Text>().text = Message.ToString();
            ETCOBJ.transform.localScale = new Vector2(1, 1);
            iTween.PunchScale(ETCOBJ, iTween.Hash("x", 0.15, "y", 0.15, "delay", 0, "time", 0.3));
        }
    }

    /// <summary>
    /// Level-up costs by tree level: 40 positive values followed by six −1 entries.
    /// MATERIALTREE_LABEL_SET reads the table at index PL_TIMEBER.
    /// </summary>
    public void MATERIALTREE_SET()
    {
        GSD.MATERIALTREE_TABLE = new List<int>();
        GSD.MATERIALTREE_TABLE.Add(1);  //Lv1
        GSD.MATERIALTREE_TABLE.Add(3);  //Lv2
        GSD.MATERIALTREE_TABLE.Add(5);  //Lv3
        GSD.MATERIALTREE_TABLE.Add(10); //Lv4
        GSD.MATERIALTREE_TABLE.Add(20); //Lv5
        GSD.MATERIALTREE_TABLE.Add(35); //Lv6
        GSD.MATERIALTREE_TABLE.Add(50); //Lv7
        GSD.MATERIALTREE_TABLE.Add(90); //Lv8
        GSD.MATERIALTREE_TABLE.Add(120);//Lv9
        GSD.MATERIALTREE_TABLE.Add(140);//Lv10
        GSD.MATERIALTREE_TABLE.Add(170);//Lv11
        GSD.MATERIALTREE_TABLE.Add(210);//Lv12
        GSD.MATERIALTREE_TABLE.Add(240);//Lv13
        GSD.MATERIALTREE_TABLE.Add(270);//Lv14
        GSD.MATERIALTREE_TABLE.Add(300);//Lv15
        GSD.MATERIALTREE_TABLE.Add(340);//Lv16
        GSD.MATERIALTREE_TABLE.Add(370);//Lv17
        GSD.MATERIALTREE_TABLE.Add(400);//Lv18
        GSD.MATERIALTREE_TABLE.Add(430);//Lv19
        GSD.MATERIALTREE_TABLE.Add(460);//Lv20
        GSD.MATERIALTREE_TABLE.Add(490);//Lv21
        GSD.MATERIALTREE_TABLE.Add(520);//Lv22
        GSD.MATERIALTREE_TABLE.Add(550);//Lv23
        GSD.MATERIALTREE_TABLE.Add(580);//Lv24
        GSD.MATERIALTREE_TABLE.Add(610);//Lv25
        GSD.MATERIALTREE_TABLE.Add(640);//Lv26
        GSD.MATERIALTREE_TABLE.Add(670);//Lv27
        GSD.MATERIALTREE_TABLE.Add(700);//Lv28
        GSD.MATERIALTREE_TABLE.Add(740);//Lv29
        GSD.MATERIALTREE_TABLE.Add(780);//Lv30
        GSD.MATERIALTREE_TABLE.Add(820);//Lv31
        GSD.MATERIALTREE_TABLE.Add(860);//Lv32
        GSD.MATERIALTREE_TABLE.Add(920);//Lv33
        GSD.MATERIALTREE_TABLE.Add(980);//Lv34
        GSD.MATERIALTREE_TABLE.Add(1040);//Lv35
        GSD.MATERIALTREE_TABLE.Add(1100);//Lv36
        GSD.MATERIALTREE_TABLE.Add(1250);//Lv37
        GSD.MATERIALTREE_TABLE.Add(1600);//Lv38
        GSD.MATERIALTREE_TABLE.Add(3200);//Lv39
        GSD.MATERIALTREE_TABLE.Add(5500);//Lv40
        GSD.MATERIALTREE_TABLE.Add(-1);//Lv41
        GSD.MATERIALTREE_TABLE.Add(-1);//Lv42
        GSD.MATERIALTREE_TABLE.Add(-1);//Lv43
        GSD.MATERIALTREE_TABLE.Add(-1);//Lv44
        GSD.MATERIALTREE_TABLE.Add(-1);//Lv45
        GSD.MATERIALTREE_TABLE.Add(-1);//-
    }

    /// <summary>
    /// Shows the B1F field button, greys the stage button and displays one of ten tree images. The
    /// image number starts at 1 and gains one for each threshold the tree level reaches: 2, 4, 7,
    /// 10, 15, 20, 26, 33 and 40. Level 12 passes 2, 4, 7 and 10, so image 5 is scaled to 1 and
    /// every other image to 0.
    /// </summary>
    public void WOODOBJ_SET()
    {
        GSD.FIELDBTNB1F_GL.SetActive(true);
        GameObject.Find("STAGEBTN").GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);

        int _i = 1;
        int _io = PLAYER_C.PL_TIMEBER;
        if (_io >= 2)//2から
        {
            _i++;
        }
        if (_io >= 4)//4から
        {
            _i++;
        }
        if (_io >= 7)//7から
        {
            _i++;
        }
        if (_io >= 10)//10から
        {
            _i++;
        }
        if (_io >= 15)//15
        {
            _i++;
        }
        if (_io >= 20)//20から
        {
            _i++;
        }
        if (_io >= 26)//26から
        {
            _i++;
        }
        if (_io >= 33)//33から
        {
            _i++;
        }
        if (_io >= 40)//40から
        {
            _i++;
        }

        if (_i >= 10)
        {
            _i = 10;
        }

        for (int i = 1; i <= 10; i++)
        {
            if (_i == i)
            {
                GameObject.Find("WOODOBJ_" + i.ToString()).transform.localScale = new Vector2(1, 1);
            }
            else
            {
                GameObject.Find("WOODOBJ_" + i.ToString()).transform.localScale = new Vector2(0, 0);
            }
        }
    }

    /// <summary>
    /// Spawns an info window with the message at screen center. When gflg is false, its guard child
    /// is hidden at zero scale.
    /// </summary>
    public void IWindowShow(string mes, bool gflg)
    {
        GameObject IOBJ = Instantiate(GSD.IWindowsSHOW, new Vector2(Screen.width / 2, Screen.height / 2), Quaternion.identity) as GameObject;

        if (IOBJ != null)
        {
            IOBJ.transform.SetParent(GSD.CANVAS_GL.transform);
            IOBJ.transform.FindChild("iDetail").GetComponent<Text>().text = mes.ToString();
            iTween.PunchScale(IOBJ, iTween.Hash("x", 0.22, "y", 0.22, "delay", 0.1, "time", 0.3));

            if (gflg == false)
            {
                IOBJ.transform.FindChild("guard").transform.localScale = new Vector2(0, 0);
            }

            IOBJ.transform.localScale = new Vector2(1, 1);
        }
    }

    /// <summary>
    /// Changes one material count and then saves. elem 0 to 7 selects PL_GRASS, PL_WOOD, PL_CLOTH,
    /// PL_IRON, PL_STONE, PL_SOUL, PL_LEGACY or PL_ORBK. An addsub of 1 subtracts zougen, and any
    /// other value adds it. An elem outside 0 to 7 changes nothing, but the save still runs. The
    /// code sets no lower bound on the result.
    /// </summary>
    public void ESA_CALC(int elem, int zougen, int addsub)
    {
        switch (elem)
        {
            case 0:
                if (addsub == 1)
                {
                    PLAYER_C.PL_GRASS = PLAYER_C.PL_GRASS - zougen;
                }
                else
                {
                    PLAYER_C.PL_GRASS = PLAYER_C.PL_GRASS + zougen;
                }
                break;

            case 1:
                if (addsub == 1)
                {
                    PLAYER_C.PL_WOOD = PLAYER_C.PL_WOOD - zougen;
                }
                else
                {
                    PLAYER_C.PL_WOOD = PLAYER_C.PL_WOOD + zougen;
                }
                break;

            case 2:
                if (addsub == 1)
                {
                    PLAYER_C.PL_CLOTH = PLAYER_C.PL_CLOTH - zougen;
                }
                else
                {
                    PLAYER_C.PL_CLOTH = PLAYER_C.PL_CLOTH + zougen;
                }
                break;

            case 3:
                if (addsub == 1)
                {
                    PLAYER_C.PL_IRON = PLAYER_C.PL_IRON - zougen;
                }
                else
                {
                    PLAYER_C.PL_IRON = PLAYER_C.PL_IRON + zougen;
                }
                break;

            case 4:
                if (addsub == 1)
                {
                    PLAYER_C.PL_STONE = PLAYER_C.PL_STONE - zougen;
                }
                else
                {
                    PLAYER_C.PL_STONE = PLAYER_C.PL_STONE + zougen;
                }
                break;

            case 5:
                if (addsub == 1)
                {
                    PLAYER_C.PL_SOUL = PLAYER_C.PL_SOUL - zougen;
                }
                else
                {
                    PLAYER_C.PL_SOUL = PLAYER_C.PL_SOUL + zougen;
                }
                break;

            case 6:
                if (addsub == 1)
                {
                    PLAYER_C.PL_LEGACY = PLAYER_C.PL_LEGACY - zougen;
                }
                else
                {
                    PLAYER_C.PL_LEGACY = PLAYER_C.PL_LEGACY + zougen;
                }
                break;
            case 7:
                if (addsub == 1)
                {
                    PLAYER_C.PL_ORBK = PLAYER_C.PL_ORBK - zougen;
                }
                else
                {
                    PLAYER_C.PL_ORBK = PLAYER_C.PL_ORBK + zougen;
                }
                break;
        }

        PLAYER_C.PL_SAVE();
    }

    /// <summary>
    /// Opens the pet window and rebuilds its list. Old rows are destroyed first. Then one row is
    /// created per pet inventory entry and named PETITEMi, which is how PETOBJ_UPDATE finds it.
    /// Rows are placed 140 units apart starting at y 647, so row 2 sits at 367.
    /// </summary>
    public void PETOBJ_INSTANTIATE()
    {
        GSD.PETWND.SetActive(true);
        foreach (Transform _child in GSD.PETCONTENT_GL.transform)
        {
            Destroy(_child.gameObject);
        }
        GameObject _petItem;

        for (int i = 0; i < GSD.PET_INV_GL.Count; i++)
        {
            _petItem = Instantiate(GSD.PETITEM_RESOURCE, new Vector2(8, 869), Quaternion.identity) as GameObject;
            if (_petItem != null)
            {
                _petItem.transform.SetParent(GSD.PETCONTENT_GL.transform);
                _petItem.name = "PETITEM" + i.ToString();
                // The inventory entry supplies the pet id and level. The definition looked up in
                // PETDIC supplies the name, base option and material cost.
                PET_INV_C _petIC = GSD.PET_INV_GL[i];       //ペットインベントリを格納
                PET_C _petC = GSD.PETDIC[_petIC.PETID];     //上を使ってペットデータを格納

                //ペットID
                _petItem.transform.FindChild("PetID").GetComponent<Text>().text = _petIC.PETID.ToString();
                _petItem.transform.FindChild("PetName").GetComponent<Text>().text = _petC.PETNAME + "Lv." + _petIC.PETLV.ToString();
                // The base option value grows linearly with level, BASEOP_VALUE + BASEOP_ADD_VALUE
                // × level; for example, 10 + 2 × 3 = 16 at level 3.
                _petItem.transform.FindChild("PetBaseOP").GetComponent<Text>().text = string.Format(GSD.OP_LIST_GL[_petC.PET_BASEOP_NO], (_petC.PET_BASEOP_VALUE + _petC.PET_BASEOP_ADD_VALUE * _petIC.PETLV).ToString());
                _petItem.transform.FindChild("PetOP1").GetComponent<Text>().text = string.Format(GSD.OP_LIST_GL[_petIC.PET_OP_1], _petIC.PET_OP_1_V.ToString());
                _petItem.transform.FindChild("PetOP2").GetComponent<Text>().text = string.Format(GSD.OP_LIST_GL[_petIC.PET_OP_2], _petIC.PET_OP_2_V.ToString());
                // All four row buttons receive the row index, which is also the pet's index in
                // PET_INV_GL.
                _petItem.transform.FindChild("PetSelect").GetComponent<PetScript>().SCROLLNO = i;
                _petItem.transform.FindChild("PetLvup").GetComponent<PetScript>().SCROLLNO = i;
                _petItem.transform.FindChild("PetSelectRelease").GetComponent<PetScript>().SCROLLNO = i;
                _petItem.transform.FindChild("PetIcon").GetComponent<PetScript>().SCROLLNO = i;
                // The level-up cost is PET_MAT_VALUE × level, paid in material PET_MAT_ELEM; for
                // example, 50 × 3 = 150.
                _petItem.transform.FindChild("PetLvup").GetComponent<PetScript>().ESA_NEED = _petC.PET_MAT_VALUE * _petIC.PETLV;
                _petItem.transform.FindChild("PetLvup").GetComponent<PetScript>().ESA_ELEM = _petC.PET_MAT_ELEM;
                _petItem.transform.FindChild("PetLvup/value").GetComponent<Text>().text = (_petC.PET_MAT_VALUE * _petIC.PETLV).ToString();
                _petItem.transform.FindChild("PetLvup/Image").GetComponent<Image>().sprite = GSD.MAT_IMGLIST[_petC.PET_MAT_ELEM].sprite;
                _petItem.transform.FindChild("PetIcon").GetComponent<Image>().sprite = _petC.PET_RESOURCE.transform.FindChild("mobimg").GetComponent<SpriteRenderer>().sprite;

                // Selected pets, those with PET_SET_FLG 1, show the selected label and the release
                // button; other pets hide both.
                if (_petIC.PET_SET_FLG == 1)
                {
                    _petItem.transform.FindChild("PetSelString").transform.localScale = new Vector2(1, 1);
                    _petItem.transform.FindChild("PetSelectRelease").transform.localScale = new Vector2(1, 1);
                }
                else
                {
                    _petItem.transform.FindChild("PetSelString").transform.localScale = new Vector2(0, 0);
                    _petItem.transform.FindChild("PetSelectRelease").transform.localScale = new Vector2(0, 0);
                }

                _petItem.transform.localScale = new Vector2(1, 1);
                _petItem.GetComponent<RectTransform>().anchoredPosition = new Vector2(6, 647 - (i * 140));
            }
        }
    }

    /// <summary>
    /// Refreshes one existing row after pet invno changes. The name with level, base option,
    /// level-up cost and selected marks are recomputed with the same formulas as
    /// PETOBJ_INSTANTIATE, and the pet inventory is then saved. The row is found by name, so it
    /// must exist and be active.
    /// </summary>
    public void PETOBJ_UPDATE(int invno)
    {
        GameObject _petItem = GameObject.Find("PETITEM" + invno.ToString());

        PET_INV_C _petIC = GSD.PET_INV_GL[invno];       //ペットインベントリを格納
        PET_C _petC = GSD.PETDIC[_petIC.PETID];     //上を使ってペットデータを格納
        _petItem.transform.FindChild("PetName").GetComponent<Text>().text = _petC.PETNAME + "Lv." + _petIC.PETLV.ToString();
        _petItem.transform.FindChild("PetBaseOP").GetComponent<Text>().text = string.Format(GSD.OP_LIST_GL[_petC.PET_BASEOP_NO], (_petC.PET_BASEOP_VALUE + _petC.PET_BASEOP_ADD_VALUE * _petIC.PETLV).ToString());
        _petItem.transform.FindChild("PetLvup").GetComponent<PetScript>().ESA_NEED = _petC.PET_MAT_VALUE * _petIC.PETLV;
        _petItem.transform.FindChild("PetLvup/value").GetComponent<Text>().text = (_petC.PET_MAT_VALUE * _petIC.PETLV).ToString();
        if (_petIC.PET_SET_FLG == 1)
        {
            _petItem.transform.FindChild("PetSelString").transform.localScale = new Vector2(1, 1);
            _petItem.transform.FindChild("PetSelectRelease").transform.localScale = new Vector2(1, 1);
        }
        else
        {
            _petItem.transform.FindChild("PetSelString").transform.localScale = new Vector2(0, 0);
            _petItem.transform.FindChild("PetSelectRelease").transform.localScale = new Vector2(0, 0);
        }

        PLAYER_C.PET_INVSAVE();
    }

    /// <summary>
    /// Rebuilds PET_SELECT_GL from the pet inventory entries with PET_SET_FLG 1, keeping inventory
    /// order, and then saves the pet inventory.
    /// </summary>
    public void PETSELECT_SET()
    {
        GSD.PET_SELECT_GL = new List<PET_INV_C>(); //ペット選択リストの初期化
        for (int i = 0; i < GSD.PET_INV_GL.Count; i++)
        {
            if (GSD.PET_INV_GL[i].PET_SET_FLG == 1)
            {
                GSD.PET_SELECT_GL.Add(GSD.PET_INV_GL[i]);
            }
        }
        PLAYER_C.PET_INVSAVE();
    }

    /// <summary>
    /// Builds one text record of equipped gear per equipment category, in category order. In each
    /// list, the first entry with EQFLG true is written as id, plus value, rank, three option pairs
    /// and RECNT, separated by commas and ended by a semicolon, and the scan of that list stops. A
    /// list with no equipped entry, or an empty list, yields the all-zero record instead. Each
    /// category therefore contributes exactly one record.
    /// </summary>
    public string EQ_ALLSTRING_GET()
    {
        string _mes = string.Empty;
        string _emes = string.Empty;
        EQUIP_INV_C _einv;
        string _eid = string.Empty;
        int _elu = 0;
        int _ebu = 0;
        int _eop1 = 0;
        int _eop2 = 0;
        int _eop3 = 0;
        int _eop1v = 0;
        int _eop2v = 0;
        int _eop3v = 0;
        int _recnt = 0;


        for (int i = 0; i < GSD.EQUIP_CGL; i++)
        {
            for (int j = 0; j < GSD.E_INV_LIST_LIST_GL[i].Count; j++)
            {
                _einv = GSD.E_INV_LIST_LIST_GL[i][j];

                if (_einv.EQFLG == true)
                {
                    _eid = _einv.ID;
                    _elu = _einv.PLUSVALUE;
                    _ebu = _einv.EQRANK;
                    _eop1 = _einv.OP1;
                    _eop1v = _einv.OP1VALUE;
                    _eop2 = _einv.OP2;
                    _eop2v = _einv.OP2VALUE;
                    _eop3 = _einv.OP3;
                    _eop3v = _einv.OP3VALUE;
                    _recnt = _einv.RECNT;
                    // Fields are joined in fixed order: id, plus, rank, op1, op1 value, op2, op2
                    // value, op3, op3 value, RECNT.
                    _emes = _eid + "," + _elu.ToString() + "," + _ebu.ToString() + "," + _eop1.ToString() + "," + _eop1v.ToString() + "," + _eop2.ToString() + "," + _eop2v.ToString() + "," + _eop3.ToString() + "," + _eop3v.ToString() + "," + _recnt.ToString() + ";";
                    _mes += _emes;
                    break;
                }
                else if (j == GSD.E_INV_LIST_LIST_GL[i].Count - 1)
                {
                    _emes = "0000,0,0,0,0,0,0,0,0,0;";
                    _mes += _emes;
                }
            }

            // An empty list never enters the inner loop, so it gets its zero record here.
            if (GSD.E_INV_LIST_LIST_GL[i].Count == 0)
            {
                _emes = "0000,0,0,0,0,0,0,0,0,0;";

                _mes += _emes;
            }

        }

        return _mes;
    }

    /// <summary>
    /// Colors each artifact icon black when its count in ARTIFACT_LIST is 0 and white otherwise,
    /// then writes the count. Both lists are read by the same index, so ARTIFACT_LIST needs at
    /// least as many entries as ARTIFACT_C_LIST; Start gives each thirty.
    /// </summary>
    public void ARTWND_SET()
    {
        for (int i = 0; i < GSD.ARTIFACT_C_LIST.Count; i++)
        {
            if (GSD.ARTIFACT_LIST[i] == 0)
            {
                GSD.ARTIFACT_C_LIST[i].ART_GO.GetComponent<Image>().color = GSD.ColorGet("#000000FF");
            }
            else
            {
                GSD.ARTIFACT_C_LIST[i].ART_GO.GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
            }

            GSD.ARTIFACT_C_LIST[i].ART_GO.transform.FindChild("Count").GetComponent<Text>().text = GSD.ARTIFACT_LIST[i].ToString();
        }
    }

    /// <summary>
    /// Shows the BuyBTNHUTA cover over a shop item by setting its scale to 1, and removes it with
    /// scale 0. Items 5 to 8 are covered when at least one of other items 1023, 1024, 1025 or 1026
    /// is held, respectively. Item 9 is covered when PL_PET_CAGE is 4 or more, and item 10 when
    /// PL_ERDM is 1. The orb count label is refreshed last.
    /// </summary>
    public void SHOPLIMITCHECK()
    {
        string _mess = "SHOPPANEL/ScrollView/Viewport/Content/";

        if (GSD.OTHERITEM_COUNT_CHECK("1023") >= 1)
        {
            GSD.SHOPWND.transform.FindChild(_mess + "SHOPCITEM5/BuyBTNHUTA").transform.localScale = new Vector2(1, 1);
        }
        else
        {
            GSD.SHOPWND.transform.FindChild(_mess + "SHOPCITEM5/BuyBTNHUTA").transform.localScale = new Vector2(0, 0);
        }

        if (GSD.OTHERITEM_COUNT_CHECK("1024") >= 1)
        {
            GSD.SHOPWND.transform.FindChild(_mess + "SHOPCITEM6/BuyBTNHUTA").transform.localScale = new Vector2(1, 1);
        }
        else
        {
            GSD.SHOPWND.transform.FindChild(_mess + "SHOPCITEM6/BuyBTNHUTA").transform.localScale = new Vector2(0, 0);
        }

        if (GSD.OTHERITEM_COUNT_CHECK("1025") >= 1)
        {
            GSD.SHOPWND.transform.FindChild(_mess + "SHOPCITEM7/BuyBTNHUTA").transform.localScale = new Vector2(1, 1);
        }
        else
        {
            GSD.SHOPWND.transform.FindChild(_mess + "SHOPCITEM7/BuyBTNHUTA").transform.localScale = new Vector2(0, 0);
        }

        if (GSD.OTHERITEM_COUNT_CHECK("1026") >= 1)
        {
            GSD.SHOPWND.transform.FindChild(_mess + "SHOPCITEM8/BuyBTNHUTA").transform.localScale = new Vector2(1, 1);
        }
        else
        {
            GSD.SHOPWND.transform.FindChild(_mess + "SHOPCITEM8/BuyBTNHUTA").transform.localScale = new Vector2(0, 0);
        }

        if (PLAYER_C.PL_PET_CAGE >= 4)
        {
            GSD.SHOPWND.transform.FindChild(_mess + "SHOPCITEM9/BuyBTNHUTA").transform.localScale = new Vector2(1, 1);
        }
        else
        {
            GSD.SHOPWND.transform.FindChild(_mess + "SHOPCITEM9/BuyBTNHUTA").transform.localScale = new Vector2(0, 0);
        }

        if (PLAYER_C.PL_ERDM == 1)
        {
            GSD.SHOPWND.transform.FindChild(_mess + "SHOPCITEM10/BuyBTNHUTA").transform.localScale = new Vector2(1, 1);
        }
        else
        {
            GSD.SHOPWND.transform.FindChild(_mess + "SHOPCITEM10/BuyBTNHUTA").transform.localScale = new Vector2(0, 0);
        }

        GSD.SHOPWND.transform.FindChild("SHOPPANEL/ShopMatG/ORB_IMG/Count").GetComponent<Text>().text = PLAYER_C.PL_ORBK.ToString();

    }

    /// <summary>
    /// Opens the result window and grants a reward chosen by GSD.DOUGA_FLG. A value of 0 adds
    /// MOVIE_LSGET to PL_LEGACY and passes MOVIE_MATGET to MATERIAL_ADD. Any other value adds
    /// MOVIE_ORBGET to PL_ORBK and saves. The screen is then set back to portrait orientation.
    /// </summary>
    public void RHOUSYU()
    {
        GSD.MVCHECKWND.SetActive(true);

        if (GSD.DOUGA_FLG == 0)
        {
            PLAYER_C.PL_LEGACY += GSD.MOVIE_LSGET;
            GSD.MATERIAL_ADD((int)GSD.MOVIE_MATGET);
            GSD.MVCHECKWND.transform.FindChild("KEKKA").GetComponent<Text>().text = "各素材" + GSD.MOVIE_MATGET + "個とレガシーストーンを" + GSD.MOVIE_LSGET + "個獲得しました。";
        }
        else
        {
            PLAYER_C.PL_ORBK += GSD.MOVIE_ORBGET;
            PLAYER_C.PL_SAVE();
            GSD.MVCHECKWND.transform.FindChild("KEKKA").GetComponent<Text>().text = "オーブを" + GSD.MOVIE_ORBGET + "個獲得しました。";
        }
        Screen.orientation = ScreenOrientation.Portrait;
    }

    /// <summary>
    /// Handles revival after death. All children of the enemy group and the chest group are
    /// destroyed first. With stage number 0, the camera returns to the position stored at start,
    /// the stage is switched off and the death window closes. Otherwise the current stage's field
    /// count drops by 10 with a floor of 1, using the special list when the stage number is 99; 15
    /// becomes 5 and 8 becomes 1. The death timer is reset and the stage is saved.
    /// </summary>
    public void REBORN()
    {
        foreach (Transform _child in GSD.MOB_GROUP.transform) //子オブジェ削除
        {
            Destroy(_child.gameObject);
        }

        foreach (Transform _child in GSD.CHESTGROUP_GL.transform) //宝箱要素削除
        {
            Destroy(_child.gameObject);
        }

        if (GSD.STAGE_NO_GL == 0)
        {
            GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0, 0);
            GSD.M_POPFLG = false;
            GSD.DEAD_FLG = false;
            GSD.CAM_GL.transform.position = GSD.CAM_V2;
            GSD.STAGE_OFF();
            GSD.GAGE_SHOW(0);
            GSD.DEADWND.SetActive(false);
        }
        else
        {
            if (GSD.STAGE_NO_GL != 99)
            {
                // Normal stages are read at STAGE_NO_GL − 1 because their ids start at 1.
                GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT -= 10;
                if (GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT < 1)
                {
                    GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL - 1].FIELD_CNT = 1;
                }
            }
            else
            {
                GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].FIELD_CNT -= 10;
                if (GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].FIELD_CNT < 1)
                {
                    GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL - 1].FIELD_CNT = 1;
                }
            }
            GSD.DEAD_FLG = false;
            // The death timer is set back to its maximum so the next death counts down from the
            // start.
            GSD.DEAD_TIME = GSD.DEAD_TIME_MAX;

            //HPを全回復する
            PLAYER_C.PL_NOW_HP += 999999999;
            GSD.HealAudio.GetComponent<ClipPlayScript>().acPlay();
            GSD.STAGE_SAVE();
            GSD.GAGE_SHOW(0);
            GSD.M_POPFLG = false;
            GSD.DEADWND.SetActive(false);
        }
    }
}
