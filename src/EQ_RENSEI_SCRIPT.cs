/*
 * Re-forges one effect slot on the selected equipment. RENSEI_OKWINDOW opens a confirmation window
 * showing the mode in GSD.RENSEI_FLG_GL and the success chance, and RENSEI applies it. Mode 1
 * replaces the slot's effect with a random granted one and spends one item 1005 on a successful
 * roll. Mode 2 rerolls the slot's value and spends one item 1008. Both then show a result window
 * and call ATOSHORI, which closes the confirmation and redraws the item and stats; modes 3 and 4
 * do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class EQ_RENSEI_SCRIPT : MonoBehaviour {

    bool OP_SET_FLG;

    /// <summary>
    /// Effects whose GRANT_FLG is true; mode 1 picks its new effect from this list.
    /// </summary>
    List<OP_LIMIT_C> OP_LIMIT_C_LIST;

	//------------
	//選択しているオプションの再生成確認ウィンドウを出すメソッド
	public void RENSEI_OKWINDOW(){

        // A value of -1 means no slot is chosen, and slot indices 0–2 map to OP1–OP3.
        if (GSD.RENSEI_SELECT_OPNO > -1) {
            GSD.R_WND_GL.SetActive (true);
            // GuardWindow is shown by scaling it to 1 and hidden by scaling it to 0, here and in
            // the close and ATOSHORI paths.
            GameObject.Find ("GuardWindow").transform.localScale = new Vector2 (1, 1);

            OP_LIMIT_C OP_LIST_ITEM;

            switch (GSD.RENSEI_FLG_GL) {
            case 1:
                GameObject.Find ("R_CHANGE_TEXT").GetComponent<Text> ().text = GSD.OPTION_NAME_BUFF + "\nをランダムな効果で上書きします。";
                break;
            case 2://強化シミュレート
                //最大値所持してない設定の場合は、そのままリストから値を指定する
                int OP_NO_BUF = GSD.OP_NO_ARRAY_GL [GSD.RENSEI_SELECT_OPNO];
                OP_LIST_ITEM = GSD.OP_LIMIT_LIST_GL [OP_NO_BUF];

                //14,15,35,39,40は最大値所持していない設定にする
                if (OP_NO_BUF == 14 || OP_NO_BUF == 15 || OP_NO_BUF == 35 || OP_NO_BUF == 39 || OP_NO_BUF == 40) {
                    // These effects show a fractional range: STRONG_LIMIT 5 gives 0.1 to 0.5,
                    // while other effects show 1 to 5.
                    GameObject.Find ("R_CHANGE_TEXT").GetComponent<Text> ().text = GSD.OPTION_NAME_BUFF + "\nの値を 0.1 ～ 0." + OP_LIST_ITEM.STRONG_LIMIT.ToString () + "に変更します。";
                } else {
                    GameObject.Find ("R_CHANGE_TEXT").GetComponent<Text> ().text = GSD.OPTION_NAME_BUFF + "\nの値を 1 ～ " + OP_LIST_ITEM.STRONG_LIMIT.ToString () + "に変更します。";
                }
                break;
            case 3://ランダム強化
                break;
            case 4://更新せず
                break;
            }
            
            // Uses the fixed-point format, so a chance of 30 is shown as 30.00％ under the usual
            // two default decimals.
            GameObject.Find ("R_PERCENT_TEXT").GetComponent<Text> ().text = GSD.K_END_PERCENT.ToString ("F")+"％";

        } else {
            GSD.COGL_SCRIPT.InstantText ("効果枠が選択されていません。");
        }
	}

	//----------
	//選択しているオプションの再生成確認ウィンドウを閉じるメソッド
	public void RENSEI_OKWINDOWCLOSE(){
		GameObject.Find ("R_CHANGE_TEXT").GetComponent<Text> ().text = string.Empty;
		GSD.R_WND_GL.SetActive (false);
		GameObject.Find ("GuardWindow").transform.localScale = new Vector2 (0, 0);
	}

	//-----------------
    public void RENSEI() {

        //再生成に成功したか
        bool RENSEI_FLG_BUF = false;
        float randf = 0f;

        //入れ替わる効果
        int OP_CHANGE_NO = 0;
        //上記番号から新規で決められた効果
        int OP_NEW_NO = 0;
        //再生成後の効果の値
        int OP_NEW_VALUE = 0;
        //working変数
        int OPRs = 0;

        //装備するのに必要なオプション解放済みのものリストを作る（最初だけ）
        // The granted-effect list is built while OP_SET_FLG is false. It must hold at least one
        // entry, because an empty list fails when index 0 is read.
        if (!OP_SET_FLG) {
            OP_LIMIT_C_LIST = new List<OP_LIMIT_C> ();

            for (int k = 0; k < GSD.OP_LIMIT_LIST_GL.Count; k++) {
                //効果の解放フラグが true -> そのオプションは装備できる状態になっている
                if (GSD.OP_LIMIT_LIST_GL [k].GRANT_FLG) {
                    OP_LIMIT_C_LIST.Add (GSD.OP_LIMIT_LIST_GL [k]);
                }
            }
        }

        randf = UnityEngine.Random.Range(0f, 100f);

        // Succeeds when the 0–100 roll is at most K_END_PERCENT. Only mode 1 reads the result, so
        // a failed roll in mode 1 changes nothing and spends no orb.
        if (randf > GSD.K_END_PERCENT) {
            RENSEI_FLG_BUF = false;
        } else {
            RENSEI_FLG_BUF = true;
        }

        // K_ITEMCLICKNO is used as the item index, the same index SHOWCHECK uses to find the item
        // button.
        EQUIP_INV_C EQUP_ITEM_BUF = GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL] [GSD.K_ITEMCLICKNO];
        switch (GSD.RENSEI_FLG_GL) {
        case 1:
            if (RENSEI_FLG_BUF) {
                //解放済みのオプション名からランダムに取ってくる
                OP_CHANGE_NO = UnityEngine.Random.Range(0, OP_LIMIT_C_LIST.Count);
                OPRs = OP_LIMIT_C_LIST[OP_CHANGE_NO].NO;
                                
                //装備に既に付いている効果と重複しないように選び直す
                if(OPRs==EQUP_ITEM_BUF.OP1||OPRs==EQUP_ITEM_BUF.OP2||OPRs==EQUP_ITEM_BUF.OP3){
                    // Up to 250 more picks avoid repeating an effect already on OP1–OP3. If all
                    // 250 collide, the last pick is kept.
                    for(int k=0;k<250;k++){
                        OP_CHANGE_NO=UnityEngine.Random.Range(0, OP_LIMIT_C_LIST.Count);
                        OPRs=OP_LIMIT_C_LIST[OP_CHANGE_NO].NO;
                                            
                        if(OPRs==EQUP_ITEM_BUF.OP1||OPRs==EQUP_ITEM_BUF.OP2||OPRs==EQUP_ITEM_BUF.OP3){
                            continue;
                        }else{
                            break;
                        }
                    }
                }

                //効果ID35が出た場合は一度だけ選び直す
                if (OPRs == 35) {
                    // This single re-pick is not checked for duplicates and may return 35 again.
                    OP_CHANGE_NO=UnityEngine.Random.Range(0, OP_LIMIT_C_LIST.Count);
                    OPRs=OP_LIMIT_C_LIST[OP_CHANGE_NO].NO;
                }
                                
                OP_NEW_NO = OPRs;
                // The option number indexes OP_LIMIT_LIST_GL directly. The value runs from 1 to
                // DROP_V_MAX inclusive, so a max of 8 gives 1–8.
                OP_NEW_VALUE = UnityEngine.Random.Range (1, GSD.OP_LIMIT_LIST_GL [OP_NEW_NO].DROP_V_MAX+1);
                                                
                // A slot number outside 0–2 writes nothing, but the orb below is still spent.
                switch(GSD.RENSEI_SELECT_OPNO){
                case 0:
                    EQUP_ITEM_BUF.OP1 = OP_NEW_NO;
                    EQUP_ITEM_BUF.OP1VALUE = OP_NEW_VALUE;
                    break;
                case 1:
                    EQUP_ITEM_BUF.OP2 = OP_NEW_NO;
                    EQUP_ITEM_BUF.OP2VALUE = OP_NEW_VALUE;
                    break;
                case 2:
                    EQUP_ITEM_BUF.OP3 = OP_NEW_NO;
                    EQUP_ITEM_BUF.OP3VALUE = OP_NEW_VALUE;
                    break;
                }

                //オーブ1個消される
                for (int k = 0; k < GSD.O_INV_LIST_GL.Count; k++) {
                    // Every entry with ID 1005 loses one, and inventory is saved after each such
                    // entry.
                    if (GSD.O_INV_LIST_GL [k].IDs == "1005") {
                        GSD.O_INV_LIST_GL [k].COUNTv -= 1;

                        //0個になったら所持アイテムをリストから消す
                        if (GSD.O_INV_LIST_GL [k].COUNTv == 0) {
                            GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().OTHER_STONECHECK (k);
                        }
                        GSD.FABSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK ("1005").ToString ();
                        INVITEM_SAVE.INVSAVE(1);
                        INVITEM_SAVE.INVSAVE(2);
                    } 
                }

                string R_OP_ADD;
                // The effect's text template receives the new value as its {0} argument.
                R_OP_ADD = string.Format (GSD.OP_LIST_GL [OP_NEW_NO], OP_NEW_VALUE);

                //オプション最大値カウント増やす
                PLAYER_C.PL_DR_COUNTER += 1;

                GSD.RENSEI_RESULTWND.SetActive(true);
                GSD.RCHANGE_RESULT_TEXT.GetComponent<Text>().text = R_OP_ADD+"\nが付与されました！";
                GSD.renseiaudio.Play();

                // The effect spawns 100 units above this button and is parented to the canvas. The
                // result window then shakes for half a second.
                GameObject kGO = (GameObject)Instantiate (GSD.rEFFECTAnimOBJ, new Vector2 (this.gameObject.transform.position.x, this.gameObject.transform.position.y+100), Quaternion.identity);
                if (kGO != null) {
                    kGO.transform.SetParent (GSD.CANVAS_GL.transform);
                }
                iTween.ShakePosition(GSD.RENSEI_RESULTWND, iTween.Hash("y", 1.55f, "x", 1.55f, "delay", 0, "time", 0.5f));
                ATOSHORI();
            }


            break;
        // Mode 2 keeps the slot's effect and rerolls only its value. It runs whatever the success
        // roll was.
        case 2:
                //プレイヤーが選択した装備の、選択しているオプション名のidを入れる
                switch(GSD.RENSEI_SELECT_OPNO){
                case 0:
                    OPRs = EQUP_ITEM_BUF.OP1;
                    break;
                case 1:
                    OPRs = EQUP_ITEM_BUF.OP2;
                    break;
                case 2:
                    OPRs = EQUP_ITEM_BUF.OP3;
                    break;
                }

                // An ID of 0 marks an empty slot, and nothing is spent in that case.
                if (OPRs == 0) {
                    GSD.COGL_SCRIPT.InstantText ("効果が付与されていません。");
                } else {
                    OP_NEW_VALUE = UnityEngine.Random.Range (1, GSD.OP_LIMIT_LIST_GL [OPRs].STRONG_LIMIT+1);
                    // High first rolls get one reroll, with the threshold at two-thirds of
                    // STRONG_LIMIT+1. With a limit of 8 the threshold is 6.0, so rolls of 6–8 are
                    // rerolled once and the second result is kept.
                    float opValueRate = (GSD.OP_LIMIT_LIST_GL [OPRs].STRONG_LIMIT + 1) / 3f * 2f;
                    if (opValueRate <= OP_NEW_VALUE) {
                        OP_NEW_VALUE = UnityEngine.Random.Range (1, GSD.OP_LIMIT_LIST_GL [OPRs].STRONG_LIMIT+1);
                    }

                    switch(GSD.RENSEI_SELECT_OPNO){
                    case 0:
                        EQUP_ITEM_BUF.OP1VALUE = OP_NEW_VALUE;
                        break;
                    case 1:
                        EQUP_ITEM_BUF.OP2VALUE = OP_NEW_VALUE;
                        break;
                    case 2:
                        EQUP_ITEM_BUF.OP3VALUE = OP_NEW_VALUE;
                        break;
                    }

                    //修正魔石1個消される
                    for (int k = 0; k < GSD.O_INV_LIST_GL.Count; k++) {
                        // Same consumption as in mode 1, but for item 1008, and it updates that
                        // item's counter text.
                        if (GSD.O_INV_LIST_GL [k].IDs == "1008") {
                            GSD.O_INV_LIST_GL [k].COUNTv -= 1;

                            //0個になったら所持アイテムをリストから消す
                            if (GSD.O_INV_LIST_GL [k].COUNTv == 0) {
                                GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().OTHER_STONECHECK (k);
                            }
                            GSD.REBSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK ("1008").ToString ();
                            INVITEM_SAVE.INVSAVE(1);
                            INVITEM_SAVE.INVSAVE(2);
                        } 
                    }


                    string R_OP_ADD;
                    R_OP_ADD = string.Format (GSD.OP_LIST_GL [OPRs], OP_NEW_VALUE);

                    //オプション最大値カウント増やす
                    PLAYER_C.PL_DR_COUNTER += 1;

                    GSD.RENSEI_RESULTWND.SetActive(true);
                    GSD.RCHANGE_RESULT_TEXT.GetComponent<Text>().text = R_OP_ADD+"\nに変更されました！";
                    GSD.renseiaudio.Play();

                    GameObject kGO = (GameObject)Instantiate (GSD.rEFFECTAnimOBJ, new Vector2 (this.gameObject.transform.position.x, this.gameObject.transform.position.y+100), Quaternion.identity);
                    if (kGO != null) {
                        kGO.transform.SetParent (GSD.CANVAS_GL.transform);
                    }
                    iTween.ShakePosition(GSD.RENSEI_RESULTWND, iTween.Hash("y", 1.55f, "x", 1.55f, "delay", 0, "time", 0.5f));
                    ATOSHORI();
                }
            break;
        case 3://ランダム強化
            break;
        case 4://更新しない
            break;
        }
    }

	//-----------------
	//オプション再生成が行われた後の処理
	public void ATOSHORI(){
		// Hides the guard and the confirmation window before redrawing, like RENSEI_OKWINDOWCLOSE,
		// but leaves R_CHANGE_TEXT unchanged.
		GameObject.Find ("GuardWindow").transform.localScale = new Vector2 (0, 0);
		GSD.R_WND_GL.SetActive (false);
		SHOWCHECK ();
	}


	//---------------
	//操作しているクリックアイテムボタンと同時にオプション効果を更新する
	public void SHOWCHECK(){
        // A K_ITEMCLICKNO of 0 gives EITEM1. The list is rebuilt before the button is looked up,
        // so its details reflect the changed effect.
        string R_ITEMN = "EITEM" + (GSD.K_ITEMCLICKNO + 1).ToString ();
        GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().SETEQUIPINV (GSD.EQ_ELEM_GL);
        GameObject.Find (R_ITEMN).GetComponent<InvSetTextScript> ().ShowDetailItem ();
		GSD.GET_EQOP_STATUS ();
	}
}
