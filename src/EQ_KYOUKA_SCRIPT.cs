/*
 * Runs equipment enhancement for the selected item. STRONG_KICK requires at least one item 1004
 * and a plus value under GSD.LIMITSTRONG, then starts STRONG_FUNCIE, which makes GSD.EQ_STMAG
 * attempts. Each attempt needs the material chosen by GSD.K_NEED_MAT_ELEM and enough 1004 items.
 * It rolls against GSD.K_END_PERCENT, raises PLUSVALUE on success and spends materials either way,
 * and inventory is saved and the item redrawn after it. Stats are recalculated and the player is
 * saved once at the end.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class EQ_KYOUKA_SCRIPT : MonoBehaviour {

    Transform itemntr;

    void Start(){
        itemntr = GameObject.Find("ITEMN").transform;
    }

    //--------------------------------
    public void STRONG_KICK()
    {
        if (GSD.OTHERITEM_COUNT_CHECK("1004") > 0) {
            // Guards against starting at the cap: with a limit of 10 and a current +10, only the
            // message is shown.
            if (GSD.K_NOW_PLUS_VALUE >= GSD.LIMITSTRONG) {
                GSD.COGL_SCRIPT.InstantText("+" + GSD.LIMITSTRONG + "を超えているため強化できません。");
            } else {
                StartCoroutine(STRONG_FUNCIE());
            }
        }
    }

    //---------------------
    public void RENSEI_KICK()
    {
    }

    //-----------------
    //単数又は複数強化処理
    public IEnumerator STRONG_FUNCIE()
    {
        // Runs GSD.EQ_STMAG passes as set by EQ_MagChangeScript, and each pass re-checks materials
        // and the cap. Once either runs short, the remaining passes spend nothing.
        for (int j = 0; j < GSD.EQ_STMAG; j++)
        {
            bool Success = false;
            float randf = 0;
            int cbuff = 0;

            //防具の強化に必要な素材数と所持所持鉱石を比較(素材不足の場合、強化処理をしないようにする)
            switch (GSD.K_NEED_MAT_ELEM) {
            // A K_NEED_MAT_ELEM outside 0–5 leaves cbuff at 0, so the test below passes only when
            // the needed count is 0 or less.
            case 0:
                cbuff = PLAYER_C.PL_GRASS;
                break;
            case 1:
                cbuff = PLAYER_C.PL_WOOD;
                break;
            case 2:
                cbuff = PLAYER_C.PL_CLOTH;
                break;
            case 3:
                cbuff = PLAYER_C.PL_IRON;
                break;
            case 4:
                cbuff = PLAYER_C.PL_STONE;
                break;
            case 5:
                cbuff = PLAYER_C.PL_SOUL;
                break;
            }

            //所有しているプレイヤーの属性素材が、指定した量以上あるか?
            //かつ、成長石数がその装備の成長に必要な量を超えているか?
            if (GSD.K_NEED_MAT_COUNT <= cbuff&&GSD.OTHERITEM_COUNT_CHECK("1004")>=GSD.K_NEED_GROW_COUNT) {
                //それぞれ条件を満たしている場合は強化処理を開始する
                if(GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL].PLUSVALUE<GSD.LIMITSTRONG){//---+と表記される強化回数が最大値超えていなかったら
                    // The float Range includes both ends, and the attempt succeeds when the roll
                    // is at most K_END_PERCENT. For example, with 30 a roll of 29.7 succeeds and
                    // 30.2 fails.
                    randf = UnityEngine.Random.Range(0f, 100f);
                    if (randf > GSD.K_END_PERCENT) {
                        Success = false;
                    } else {
                        Success = true;
                    }

                    if (Success) {
                        //強化に成功したら表示用の+を増やす
                        GSD.E_INV_LIST_LIST_GL [GSD.EQ_ELEM_GL][GSD.INVNO_GL].PLUSVALUE += 1;

                        GSD.COGL_SCRIPT.SuccessText();
                        GSD.StrongSuccessAudio.Play ();

                        //効果バチッなやつ表示
                        if (GSD.EQ_STMAG != 10) {
                            // Only spawned when EQ_STMAG is not 10. It is placed 120 units left of
                            // the cached ITEMN position and parented to the canvas so it draws
                            // with the UI.
                            GameObject kGO = (GameObject)Instantiate (GSD.kEFFECTAnimOBJ, new Vector2 (itemntr.position.x-120f, itemntr.position.y), Quaternion.identity);
                            if (kGO != null) {
                                kGO.transform.SetParent (GSD.CANVAS_GL.transform);
                            }
                        }

                        //強化に成功するごとに強化カウンター増やす
                        PLAYER_C.PL_STRONG_COUNTER += 1;
                    } else {
                        //残念でしたテキスト出力
                        GSD.COGL_SCRIPT.FailedText();
                        GSD.NotAudio.Play();
                    }

                    //装備強化に成功、失敗関わらず、プレイヤー属性素材と成長石を減らす
                    switch (GSD.K_NEED_MAT_ELEM) {
                    case 0://草
                        PLAYER_C.PL_GRASS -= GSD.K_NEED_MAT_COUNT;
                        break;
                    case 1://木
                        PLAYER_C.PL_WOOD -= GSD.K_NEED_MAT_COUNT;
                        break;
                    case 2://布
                        PLAYER_C.PL_CLOTH -= GSD.K_NEED_MAT_COUNT;
                        break;
                    case 3://鉄
                        PLAYER_C.PL_IRON -= GSD.K_NEED_MAT_COUNT;
                        break;
                    case 4://石
                        PLAYER_C.PL_STONE -= GSD.K_NEED_MAT_COUNT;
                        break;
                    case 5://魂
                        PLAYER_C.PL_SOUL -= GSD.K_NEED_MAT_COUNT;
                        break;
                    }

                    //成長石の所持数を減らす
                    for(int k = 0; k < GSD.O_INV_LIST_GL.Count; k++){
                        if (GSD.O_INV_LIST_GL [k].IDs == "1004") {
                            // Every entry with ID 1004 is reduced, and an entry that reaches
                            // exactly 0 is handed to OTHER_STONECHECK with its index.
                            GSD.O_INV_LIST_GL [k].COUNTv -= GSD.K_NEED_GROW_COUNT;

                            //0個になったら所持アイテムをリストから消す
                            if (GSD.O_INV_LIST_GL [k].COUNTv == 0) {
                                GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT> ().OTHER_STONECHECK (k);
                            }

                            //ウィンドウに描かれている数値も更新する
                            GSD.GROWSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK ("1004").ToString();
                        }
                    }

                    // Spaces successive attempts 25 ms apart. The wait sits inside the cap check,
                    // so passes skipped at the cap run without delay.
                    yield return new WaitForSeconds (0.025f);
                }

                // Calls INVSAVE with 1 and 2 after every pass that met the material check,
                // including passes skipped at the cap.
                INVITEM_SAVE.INVSAVE (1);
                INVITEM_SAVE.INVSAVE (2);
                GSD.COGL.GetComponent<SET_TRADE_SCRIPT> ().TRADE_MAT_SHOW_UPDATE ();

                //プレイヤーが選択している装備アイテムを示すテキストを
                //再読み込みして、+の表示部分を更新させるようにしている。
                string ITEMN = "EITEM" + (GSD.K_ITEMCLICKNO + 1).ToString();
                // The equipment list is rebuilt first. The button is then found by a name built
                // from K_ITEMCLICKNO (0 gives EITEM1), so its plus value is redrawn.
                GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETEQUIPINV(GSD.EQ_ELEM_GL);
                GameObject.Find(ITEMN).GetComponent<InvSetTextScript>().ShowDetailItem();

            }
        }
        SHOWCHECK ();

        PLAYER_C.PL_SAVE ();

    }

    public void SHOWCHECK(){
        StartCoroutine(EQUPDATE_IE());
    }

    public IEnumerator EQUPDATE_IE(){
        GSD.GET_EQOP_STATUS ();

        yield return new WaitForSeconds (0.125f);
    }
}
