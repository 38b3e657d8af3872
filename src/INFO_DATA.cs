/*
 * Inventory entries that are kept in lists and written to and read from saved strings. Consumables
 * and other items are an ID with a count. Equipment is an ID with an element, a plus value, three
 * option pairs, a rank and flags.
 */
using UnityEngine;

public class CONSUME_INV_C {

	public string ID;							//消耗品のID
	public int COUNTv;						//個数
	
	//コンストラクタ
	public CONSUME_INV_C(string id, int count) {
		ID = id;
		COUNTv = count;
	}
}
public class EQUIP_INV_C {

	public string ID;							//装備のID
	public int ELEMENT;						//アイテム属性
	public int PLUSVALUE;					//+分加算値
	public int OP1;							//オプション1
	public int OP2;							//オプション2
	public int OP3;							//オプション3
	public int OP1VALUE;					//オプション1値
	public int OP2VALUE;					//オプション2値
	public int OP3VALUE;					//オプション3値
	public int EQRANK;						//レアリティ
	public bool EQFLG;						//装備フラグ
	public bool LOCKFLG;					//ロックフラグ
	public int GATYA_FLG;						//ガチャフラグ
	public int RECNT;						//レシピ使用数
	
	//コンストラクタ
	public EQUIP_INV_C(string ids, int elem ,int pvalue ,int op1 ,int op1value ,int op2 ,int op2value ,int op3 ,int op3value ,int eqrank , bool eqflg , bool lockflg , int gatyaflg,int recnt) {
		// Parameters alternate option and value (op1, op1value, op2, ...) while the fields list
		// all options before all values, so callers must follow the parameter order.
		ID = ids;
		ELEMENT = elem;
		PLUSVALUE = pvalue;
		OP1 = op1;
		OP2 = op2;
		OP3 = op3;
		OP1VALUE = op1value;
		OP2VALUE = op2value;
		OP3VALUE = op3value;
		EQRANK = eqrank;
		EQFLG = eqflg;
		LOCKFLG = lockflg;
		GATYA_FLG = gatyaflg;
		RECNT = recnt;
	}
}

public class ITEM_INV_C {
	
	public string IDs;							//その他品のID
	public int COUNTv;						//個数
	
	//コンストラクタ
	public ITEM_INV_C(string ids, int count) {
		IDs = ids;
		COUNTv = count;
	}
}
