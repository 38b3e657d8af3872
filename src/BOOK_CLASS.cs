/*
 * Plain data holders for game records: item definitions (ITEM_C), monster stats (MOB_C), option
 * limits (OP_LIMIT_C), a per-equipment component (PASSY_C), an icon component (ITEM_ICON_C) and
 * one static counter. The types have no logic beyond constructors. Each constructor copies its
 * arguments into fields by position, so the fields hold exactly what the caller passed. MOB_C,
 * PASSY_C and ITEM_ICON_C derive from MonoBehaviour, while ITEM_C and OP_LIMIT_C are ordinary
 * classes.
 */
using UnityEngine;

//アイテム情報
public class ITEM_C {
	
//コンストラクタ
	public ITEM_C(){}
	
//フィールド
		public string ITEM_ID;
		public string ITEM_NAME;
		public int ITEM_RARE;
		public int ITEM_ELEM;
		public int ITEM_EQ_ELEM;
		/// <summary>
		/// ITEM_EQ_RANK has no constructor parameter, so the full constructor leaves it at 0.
		/// </summary>
		public int ITEM_EQ_RANK;
		public int ITEM_VALUE;
	    public long ITEM_SELL;
		public string ITEM_DETAIL;
		public int ITEM_ROTEN;
		public int ITEM_DESTROY;
		public float ITEM_STRONG_ADD;
		public bool ITEM_SC_FLG;
		public int ITEM_UQ_OPNO;
		public int ITEM_UQ_VALUE;
	    public float ITEM_SPD;
	    public int ITEM_DR_AREA;
		public int ITEM_DR_KEISU;
		
	//アイテムコンストラクタ
		public ITEM_C( string item_id, string item_name, int rare ,int item_elem, int item_eq_elem, int item_value, long item_sell, string item_detail,
		              int item_roten_flg, int item_sellflg, float item_strong_add,bool shortcut,int itemuqn,int itemuqv,float speed,int droparea,int dropkeisu) {
			ITEM_ID = item_id;
			ITEM_NAME = item_name;
			ITEM_RARE = rare;
			ITEM_ELEM = item_elem;
			ITEM_EQ_ELEM = item_eq_elem;
			ITEM_VALUE = item_value;
			ITEM_SELL = item_sell;
			ITEM_DETAIL =  item_detail;
			// item_roten_flg goes to ITEM_ROTEN and item_sellflg goes to ITEM_DESTROY; the names
			// differ, so match arguments by position when changing this list.
			ITEM_ROTEN = item_roten_flg;
			ITEM_DESTROY = item_sellflg;
			ITEM_STRONG_ADD = item_strong_add;
			ITEM_SC_FLG = shortcut;
			ITEM_UQ_OPNO = itemuqn;
			ITEM_UQ_VALUE = itemuqv;
        ITEM_SPD = speed;
		    ITEM_DR_AREA = droparea;
		    ITEM_DR_KEISU = dropkeisu;
		}
	
	
}

//v1.3追加
public class ITEM_ICON_C : MonoBehaviour
{
    public UnityEngine.UI.Image ICON_IMG;
    public float ICON_WIDTH;
    public float ICON_HEIGHT;
    /// <summary>
    /// Stores the Image as given, x as ICON_WIDTH and y as ICON_HEIGHT.
    /// </summary>
    public ITEM_ICON_C(UnityEngine.UI.Image img , float x, float y)
    {
        ICON_IMG = img;
        ICON_WIDTH = x;
        ICON_HEIGHT = y;
    }
    public ITEM_ICON_C() {}
}


public static class LEGEND_TABLE_C {//オリジナルレジェンドテーブル用
	/// <summary>
	/// Static and starting at 0, so one value is shared by all code that reads or writes it.
	/// </summary>
	public static int LNO=0;//オプション用
}

//モンスター情報
public class MOB_C : MonoBehaviour {
	
//コンストラクタ
	public MOB_C(){}
	
//フィールド
	public string MOB_ID;
	public string MOB_NAME;
	public int MOB_ELEM;
	/// <summary>
	/// Base HP and current HP come in as separate arguments (bhp, hp) and neither is derived from
	/// the other here; the same holds for MOB_EXPBASE and MOB_EXP.
	/// </summary>
	public long MOB_BASE_HP;
	public long MOB_HP;
	public int MOB_ATK;
	public int MOB_DEF;
	public int MOB_HIT;
	public int MOB_AVOID;
	public int MOB_CRITICAL;
	public int MOB_CRITICAL_MINUS;
	public float MOB_DAMAGE_CUT;
	public float MOB_ATK_SPD;
	public int MOB_ATK_ELEM;
	public int MOB_ATK_PER;
	public float MOB_DMG_ADD;
	public long MOB_EXPBASE;
	public long MOB_EXP;
	public long MOB_GOLD;
	public int MOB_AREA;
	public int MOB_AREA_SP;

//モブコンストラクタ
	public MOB_C( string mid, string mname, int melem, long bhp, long hp ,int atk ,int def ,int hit ,int avoid ,int crit ,int critm ,
		             float dc ,float atkspd ,int atkelem ,int atkper ,float dmgadd , long expbase,long exp ,long gold, int area, int areasp) {
			MOB_ID = mid;
			MOB_NAME = mname;
			MOB_ELEM = melem;
			MOB_BASE_HP = bhp;
			MOB_HP = hp;
			MOB_ATK = atk;
			MOB_DEF = def;
			MOB_HIT = hit;
			MOB_AVOID = avoid;
			MOB_CRITICAL = crit;
			MOB_CRITICAL_MINUS = critm;
			MOB_DAMAGE_CUT = dc;
			MOB_ATK_SPD = atkspd;
			MOB_ATK_ELEM = atkelem;
			MOB_ATK_PER = atkper ;
			MOB_DMG_ADD = dmgadd;
			MOB_EXPBASE = expbase;
			MOB_EXP = exp ;
			MOB_GOLD = gold;
			MOB_AREA = area;
			MOB_AREA_SP = areasp;
	}
	
	
}
//オプションリミット
public class OP_LIMIT_C {
	
//コンストラクタ
	public OP_LIMIT_C(){}//コンストラクタ
	
//フィールド
		public int NO;
		public bool GRANT_FLG;
		public int DROP_V_MAX;
		public int STRONG_LIMIT;
		public int DROP_KEISU;
	
	
	//オプションリミットコンストラクタ
		public OP_LIMIT_C( int no, bool grantflg ,int dropvmax ,int stronglim,int keisu) {
			NO = no;
			GRANT_FLG = grantflg;
			DROP_V_MAX = dropvmax;
			STRONG_LIMIT = stronglim;
			DROP_KEISU = keisu;
			
	}
	
}

//v0.2.0装備プレハブクラス
public class PASSY_C : MonoBehaviour{
	
	/// <summary>
	/// Starts as an empty string rather than null, so the ID can be compared or concatenated before
	/// it is assigned; the int fields start at 0.
	/// </summary>
	public string ITEMID = string.Empty;
	public int ITEMPLUS;
	public int ITEMELEM;
	public int ITEMSELLVALUE;
	public int ITEMMAT_ELEM;
	public int ITEM_COUNT;
	public int ITEM_RANK;
	/// <summary>
	/// Three option slots, each an option number paired with its value in the following v field.
	/// </summary>
	public int ITEM_OP1;
	public int ITEM_OP1v;
	public int ITEM_OP2;
	public int ITEM_OP2v;
	public int ITEM_OP3;
	public int ITEM_OP3v;
	}
