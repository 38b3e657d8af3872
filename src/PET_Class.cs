/*
 * Two pet records whose constructors copy each argument into its field. PET_C holds a pet's fixed
 * data: rank, material values, a base option with value and added value, a size and a GameObject.
 * PET_INV_C holds an owned pet's level, two option pairs and a set flag. Both carry a PETID.
 */
using UnityEngine;

public class PET_C : MonoBehaviour {
	//スクリプト紐づけ専用
	public int PETID;
	public string PETNAME;
	public int PETRANK;
	public int PET_MAT_ELEM;
	public int PET_MAT_VALUE;
	public int PET_BASEOP_NO;
	public int PET_BASEOP_VALUE;
	public int PET_BASEOP_ADD_VALUE;
	public float PET_SIZE;
	public GameObject PET_RESOURCE;

	public PET_C() {}

	//コンストラクタ
	public PET_C(int petid, string petname,int petrank, int petmatelem, int petmatvalue ,int petbaseop_no
	             ,int petbaseop_v ,int petbaseop_add_v ,float size ,GameObject pgo){
		PETID = petid;
		PETNAME = petname;
		PETRANK = petrank;
		PET_MAT_ELEM = petmatelem;
		PET_MAT_VALUE = petmatvalue;
		PET_BASEOP_NO = petbaseop_no;
		PET_BASEOP_VALUE = petbaseop_v;
		PET_BASEOP_ADD_VALUE = petbaseop_add_v;
		PET_SIZE = size;
		PET_RESOURCE = pgo;// GameObject
	}
}

public class PET_INV_C : MonoBehaviour {
	//紐づけ対象
	public int PETID;
	public int PETLV;
	public int PET_OP_1;
	public int PET_OP_1_V;
	public int PET_OP_2;
	public int PET_OP_2_V;
	public int PET_SET_FLG;

	public PET_INV_C() {}

	//コンストラクタ
	public PET_INV_C(int petid, int petlv,int petop1, int petop1_v ,int petop2, int petop2_v ,int setflg){
		PETID = petid;
		PETLV = petlv;
		PET_OP_1 = petop1;
		PET_OP_1_V = petop1_v;
		PET_OP_2 = petop2;
		PET_OP_2_V = petop2_v;
		PET_SET_FLG = setflg;
	}
}
