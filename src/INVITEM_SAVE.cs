/*
 * Persists the shortcut list and the three inventories in PlayerPrefs as delimited text and
 * rebuilds them on load. SC stores the first four shortcut entries as one comma-joined string.
 * INVSAVE writes one inventory per call, chosen by number, using ',' between fields, ';' between
 * entries and, for equipment, ':' between kinds. INVLOAD reads all three back into the lists on
 * GSD in the same field order.
 */
using UnityEngine;


public static class SC
{//ショートカットクラス
    /// <summary>保存関数</summary>
	public static void ShortCutSave()
	{
        string Save_info = string.Empty;//保存情報

		// Reads indices 0 to 3, so GSD.SHORTCUT_ARRAY needs at least four entries; for A, B, C, D
		// the loop builds "A,B,C,D," and the next line drops the final comma.
		for( int i = 0; 4 > i; i++ ){
            Save_info += GSD.SHORTCUT_ARRAY[i] + ",";//ショートカット情報
		}

        Save_info = Save_info.Substring(0, Save_info.Length - 1);
        PlayerPrefs.SetString("SCLIST", Save_info);
        PlayerPrefs.Save();//v1.1追加
 
	}

    /// <summary>読み込み関数</summary>
    public static void ShortCutLoad()
    {
        string Save = PlayerPrefs.GetString("SCLIST");
        // A missing key reads as an empty string, in which case the current array is kept.
        if (Save != string.Empty)
        {
            GSD.SHORTCUT_ARRAY = Save.Split(',');//ショートカット情報格納
        }        
    }

}

public static class INVITEM_SAVE {
	
    /// <summary>保存関数</summary>
	public static void INVSAVE(int no) {
        // When the flag is set, nothing is written and PlayerPrefs.Save is skipped as well.
        if (GSD.END_FLG == false)//強制終了していない場合のみ
        {
            string sils = string.Empty;
            //消耗品が入っているとき		
            switch (no)
            {
                case 0:

                    for (int i = 0; i < GSD.C_INV_LIST_GL.Count; i++)
                    {
                        // Example: consumables A x3 and B x1 build "A,3;B,1;" and the trim below
                        // leaves "A,3;B,1"; an empty list stores an empty string.
                        sils += GSD.C_INV_LIST_GL[i].ID + "," + GSD.C_INV_LIST_GL[i].COUNTv.ToString() + ";";
                    }
                    if (sils != string.Empty)
                    {
                        sils = sils.Substring(0, (sils.Length - 1));
                    }
                    PlayerPrefs.SetString("C_INV_LIST_GL", sils);
                    break;
                case 1:
                    //装備品が入っているとき
                    int equip = 0;
                    int lock_flg = 0;
                    EQUIP_INV_C EiNFO;
                    // Each kind appends its records, each ending in ';', then a ':' even when
                    // empty, so the kind count survives. Two kinds with one record R in the first
                    // give "R;::", trimmed to "R;:", which splits back into two parts.
                    for (int i = 0; i < GSD.EQUIP_CGL; i++)
                    {
                        if (GSD.E_INV_LIST_LIST_GL[i].Count != 0)
                        {
                            for (int j = 0; j < GSD.E_INV_LIST_LIST_GL[i].Count; j++)
                            {
                                EiNFO = GSD.E_INV_LIST_LIST_GL[i][j];
                                if (EiNFO.EQFLG == true) equip = 1;
                                else equip = 0;
                                if (EiNFO.LOCKFLG == true) lock_flg = 1;
                                else lock_flg = 0;
                                    // Fourteen fields in the order the loader reads them, with the
                                    // two bools written as 1 or 0.
                                    sils += EiNFO.ID + "," + EiNFO.ELEMENT.ToString() + "," + EiNFO.PLUSVALUE.ToString() + "," +
                                            EiNFO.OP1.ToString() + "," + EiNFO.OP1VALUE.ToString() + "," +
                                            EiNFO.OP2.ToString() + "," + EiNFO.OP2VALUE.ToString() + "," +
                                            EiNFO.OP3.ToString() + "," + EiNFO.OP3VALUE.ToString() + "," + EiNFO.EQRANK + "," +
                                            equip.ToString() + "," + lock_flg.ToString() + "," + EiNFO.GATYA_FLG.ToString() + "," + EiNFO.RECNT.ToString() + ";";
                            }
                        }
                        sils += ":";
                    }
                    // Drops the ':' added after the last kind; this relies on at least one kind
                    // having run the loop.
                    sils = sils.Substring(0, (sils.Length - 1));
                    PlayerPrefs.SetString("E_INV_LIST_GL", sils);
                    break;
                case 2:
                    //その他アイテムが入っているとき
                    for (int i = 0; i < GSD.O_INV_LIST_GL.Count; i++)
                    {
                        sils += GSD.O_INV_LIST_GL[i].IDs + "," + GSD.O_INV_LIST_GL[i].COUNTv.ToString() + ";";
                    }
                    if (sils != string.Empty)
                    {
                        sils = sils.Substring(0, (sils.Length - 1));
                    }
                    PlayerPrefs.SetString("O_INV_LIST_GL", sils);
                    break;
                default:
                    break;
            }
            PlayerPrefs.Save();//v1.1追加
       }
	}
	
    /// <summary>読み込み関数</summary>
	public static void INVLOAD() {
		
		string Load = string.Empty;//String_Data　格納
		string[] items;
		string[] CHECK;
        string[] CHECK2;
        string ID = string.Empty;//ID一時格納
		int Count =  0;//個数一時格納

        Load = PlayerPrefs.GetString("C_INV_LIST_GL");
        if (Load != string.Empty)
        {


            // Entries are appended to GSD.C_INV_LIST_GL without clearing it first, and each needs
            // an ID and a count that int.Parse accepts.
            items = Load.Split(';');
            for (int i = 0; i < items.Length; i++)
            {
                CHECK = items[i].Split(',');
                ID = CHECK[0];
                Count = int.Parse(CHECK[1]);
                GSD.C_INV_LIST_GL.Add(new CONSUME_INV_C(ID, Count));
            }
        }
        Count = 0;
		ID = string.Empty;
        Load = PlayerPrefs.GetString("E_INV_LIST_GL");

        // Runs even when the key is empty: the split then yields one empty part, so kind 0
        // receives an empty list. GSD.E_INV_LIST_LIST_GL needs a slot for every part.
        CHECK2 = Load.Split(':');
        for (int kind = 0; kind < CHECK2.Length; kind++)
        {
            GSD.E_INV_LIST_GL = new System.Collections.Generic.List<EQUIP_INV_C>();
            items = CHECK2[kind].Split(';');
            for (int i = 0; i < items.Length; i++)
            {
                CHECK = items[i].Split(',');

                // The trailing ';' of each kind yields an empty last item whose single field fails
                // this check, so it is skipped.
                if (CHECK.Length >= 11)
                {
                    ID = CHECK[0];
                    int eleme = int.Parse(CHECK[1]);
                    int pvalue = int.Parse(CHECK[2]);
                    int op1 = int.Parse(CHECK[3]);
                    int op1value = int.Parse(CHECK[4]);
                    int op2 = int.Parse(CHECK[5]);
                    int op2value = int.Parse(CHECK[6]);
                    int op3 = int.Parse(CHECK[7]);
                    int op3value = int.Parse(CHECK[8]);
                    int eqrank = int.Parse(CHECK[9]);
                    int eqflg = int.Parse(CHECK[10]);
                    int lockflg;
                    int gacyaflg;
                    int recnt;

                    // Records with 11 to 13 fields still load, with the missing lock, gacha and
                    // recipe-count fields set to 0.
                    if (CHECK.Length >= 12) lockflg = int.Parse(CHECK[11]);
                    else lockflg = 0;
                    if (CHECK.Length >= 13) gacyaflg = int.Parse(CHECK[12]);
                    else gacyaflg = 0;
                    if (CHECK.Length >= 14) recnt = int.Parse(CHECK[13]);
                    else recnt = 0;


                    bool EQFLG;
                    bool LOCKFLG;

                    if (eqflg == 1) EQFLG = true;
                    else EQFLG = false;
                    if (lockflg == 1) LOCKFLG = true;
                    else LOCKFLG = false;//v1.1記述可能バグ修正

                    GSD.E_INV_LIST_GL.Add(new EQUIP_INV_C(ID, eleme, pvalue, op1, op1value, op2, op2value, op3, op3value, eqrank, EQFLG, LOCKFLG, gacyaflg, recnt));
                }
            }
            // Stores this kind's new list in its slot; GSD.E_INV_LIST_GL ends up pointing at the
            // list of the last kind read.
            GSD.E_INV_LIST_LIST_GL[kind] = GSD.E_INV_LIST_GL;
        }

        Count = 0;
		ID = string.Empty;
        Load = PlayerPrefs.GetString("O_INV_LIST_GL");
        if (Load != string.Empty)
        {

            items = Load.Split(';');
            for (int i = 0; i < items.Length; i++)
            {
                CHECK = items[i].Split(',');
                ID = CHECK[0];
                Count = int.Parse(CHECK[1]);
                GSD.O_INV_LIST_GL.Add(new ITEM_INV_C(ID, Count));
            }
        }

        Count = 0;
		ID = string.Empty;
	}
	
}
