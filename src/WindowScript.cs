/*
 * Opens and closes one of many UI windows, picked by the string GameObjectName that each instance
 * holds. SlideLeft first copies EVENT_FLG and RENSEI_FLG into GSD.WINDOW_FLG_GL and
 * GSD.RENSEI_FLG_GL. Unless GSD.LoadingFlg is set, it then shows the matching window, fills it
 * from PLAYER_C and GSD data, plays a sound and punches the window's scale. The item and pet
 * windows are filled by coroutines that read the globals SlideLeft just wrote, so those writes
 * must come first. SlideRight hides the window again and resets some shared state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Each instance serves one window name, and the two int fields are this instance's values to
/// publish into GSD before that window opens.
/// </summary>
public class WindowScript : MonoBehaviour
{
    /// <summary>
    /// Picks the switch case in both SlideLeft and SlideRight. The two case lists differ:
    /// MVCHECKWND and SELLWND are only closed here, and several names are only opened. A name with
    /// no case gets only the shared steps.
    /// </summary>
    public string GameObjectName;
    /// <summary>
    /// Copied into GSD.WINDOW_FLG_GL. MOVIEWND reads it directly, where 5 chooses the orb reward.
    /// ITEMWNDSETIE branches on 0, nonzero and 2.
    /// </summary>
    public int EVENT_FLG = 0;
    /// <summary>
    /// Copied into GSD.RENSEI_FLG_GL, and passed straight to GSD.STONE_SHOW_SCALE at the end of
    /// ITEMWNDSETIE.
    /// </summary>
    public int RENSEI_FLG = 0;
    /// <summary>
    /// Opens the window only while GSD.SETUP_FLG is true, after calling STAGE_HUTA_SETF. Otherwise
    /// it shows a fixed text message through InstantText and opens nothing.
    /// </summary>
    public void StageClick()
    {
        if (GSD.SETUP_FLG)
        {
            GSD.STAGE_HUTA_SETF();
            SlideLeft();
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("ステージは工房内からしか行けません。");
        }
    }
    public void SlideLeft()
    {
        // These writes happen even while loading, and before the switch, so a coroutine started
        // below sees this instance's values.
        GSD.WINDOW_FLG_GL = EVENT_FLG;
        GSD.RENSEI_FLG_GL = RENSEI_FLG;

        // Stays null for ITEMWND, whose coroutine punches the window itself, and for names with no
        // case.
        GameObject window = null;
        // While loading, no window opens, but the globals above are still set and SetFunc at the
        // end still runs.
        if (GSD.LoadingFlg == false)
        {
            GSD.FIELD_WAKU_ON();
            switch (GameObjectName)
            {
                case "STORECHECK":
                    GSD.STORECHECK.SetActive(true);
                    window = GSD.STORECHECK;
                    break;
                case "MOVIEWND":
                    // The movie window zeroes the global right after the copy. The reward choice
                    // below reads the field EVENT_FLG instead.
                    GSD.WINDOW_FLG_GL = 0;
                    // This window is shown and hidden by scale, not SetActive, and SlideRight sets
                    // it back to 0.
                    GSD.MOVIEWND.transform.localScale = new Vector2(1, 1);
                    if(EVENT_FLG != 5)
                    {
                        GSD.DOUGA_FLG = 0;
                        int MATBASE = 30;
                        // Material reward grows by 4 per stage. For example, PL_ACC_STAGE 3 gives
                        // 30 + 3 * 4 = 42 of each material.
                        GSD.MOVIE_MATGET = MATBASE + (int)PLAYER_C.PL_ACC_STAGE * 4;
                        // Random.Range with ints excludes the upper bound, so 21 gives the 5～20
                        // stones that the text shows.
                        GSD.MOVIE_LSGET = UnityEngine.Random.Range(5, 21);
                        GSD.MOVIEWND.transform.FindChild("MHOUSYU").GetComponent<Text>().text = "・6種類の素材 各" + GSD.MOVIE_MATGET + "個\n・レガシーストーン 5～20個ランダム";
                        // Exactly one of the two confirm buttons is left at scale 1, matching the
                        // reward type set in DOUGA_FLG.
                        GSD.MOVIEWND.transform.FindChild("MovieOK").transform.localScale = new Vector2(1, 1);
                        GSD.MOVIEWND.transform.FindChild("MovieOK2").transform.localScale = new Vector2(0, 0);
                        GSD.MOVIEICONS.SetActive(false);
                    }
                    else
                    {
                        // DOUGA_FLG 1 marks the orb reward, and 0 the material reward.
                        GSD.DOUGA_FLG = 1;
                        // Integer Random.Range excludes the upper bound, so this gives the 5 ～ 12
                        // orbs that the text says.
                        GSD.MOVIE_ORBGET = UnityEngine.Random.Range(5, 13);
                        GSD.MOVIEWND.transform.FindChild("MHOUSYU").GetComponent<Text>().text = "・オーブ 5 ～ 12 個";
                        GSD.MOVIEWND.transform.FindChild("MovieOK").transform.localScale = new Vector2(0, 0);
                        GSD.MOVIEWND.transform.FindChild("MovieOK2").transform.localScale = new Vector2(1, 1);
                        GSD.MOVIEICONS2.SetActive(false);
                    }
                    window = GSD.MOVIEWND;
                    break;
                case "SHOPWND":
                    GSD.SHOPWND.SetActive(true);
                    GSD.SHOPWND_TAB1.SetActive(true);
                    GSD.SHOPWND_TAB2.SetActive(false);
                    GSD.COGL_SCRIPT.SHOPLIMITCHECK();
                    window = GSD.SHOPWND;
                    // One-time hint pattern, repeated for several windows. While the flag at an
                    // index is 0, the hint panel at the same index is shown and the flag is set to
                    // 1, so later opens skip it.
                    if (GSD.FLG_LIST[11] == 0)
                    {
                        GSD.FLG_LIST[11] = 1;
                        GSD.INFOLIST[11].SetActive(true);
                    }
                    break;
                case "SETTINGWND":
                    GSD.SETTINGWND.SetActive(true);
                    // "F1" formats with one decimal place, so a volume of 1 shows as "1.0".
                    GSD.SETTINGWND.transform.FindChild("BGMVALUE").GetComponent<Text>().text = PLAYER_C.BGM_V.ToString("F1");
                    GSD.SETTINGWND.transform.FindChild("SEVALUE").GetComponent<Text>().text = PLAYER_C.SE_V.ToString("F1");
                    // KEIRYOU 1 paints KEIRYOU_OFF white and KEIRYOU_ON grey. Any other value
                    // paints them the other way round.
                    if (PLAYER_C.KEIRYOU == 1)
                    {
                        GSD.SETTINGWND.transform.FindChild("KEIRYOU_OFF").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
                        GSD.SETTINGWND.transform.FindChild("KEIRYOU_ON").GetComponent<Image>().color = GSD.ColorGet("#525252FF");
                    }
                    else
                    {
                        GSD.SETTINGWND.transform.FindChild("KEIRYOU_ON").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
                        GSD.SETTINGWND.transform.FindChild("KEIRYOU_OFF").GetComponent<Image>().color = GSD.ColorGet("#525252FF");
                    }
                    window = GSD.SETTINGWND;
                    break;
                case "ARTWND":
                    GSD.ARTWND.SetActive(true);
                    window = GSD.ARTWND;
                    GSD.COGL_SCRIPT.ARTWND_SET();
                    break;
                case "RANKWND":
                    GSD.RANKWND.SetActive(true);
                    window = GSD.RANKWND;
                    // The three RankScript calls run in this order on the component attached next
                    // to COGL_SCRIPT.
                    GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKINSERT();
                    GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKGET();
                    GSD.COGL_SCRIPT.GetComponent<RankScript>().PRANKGET();
                    break;
                case "PASSYWND":
                    GSD.PassyAudio.GetComponent<ClipPlayScript>().acPlay();
                    GSD.PASSYWND.SetActive(true);
                    window = GSD.PASSYWND;
                    break;
                case "MONBANWND":
                    GSD.MONBANWND.SetActive(true);
                    window = GSD.MONBANWND;
                    break;
                case "EXITWND":
                    GSD.EXITWND.SetActive(true);
                    window = GSD.EXITWND;
                    break;


                case "PETWND":
                    // A loading overlay is shown by scale. StartCoroutine runs PETWNDSETIE up to
                    // its first yield at once, so PETWND is already active when it is punched
                    // below.
                    GameObject.Find("ItemWindowLoading").transform.localScale = new Vector2(1, 1);
                    StartCoroutine(PETWNDSETIE());
                    window = GSD.PETWND;
                    GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
                    if (GSD.FLG_LIST[6] == 0)
                    {
                        GSD.FLG_LIST[6] = 1;
                        GSD.INFOLIST[6].SetActive(true);
                    }
                    break;
                case "MENUWND":
                    GSD.MENUWND.SetActive(true);
                    window = GSD.MENUWND;
                    GSD.MENUWNDSCALER(0);
                    GameObject.Find("ContinueOBJ").GetComponent<SET_PARAMETER_SCRIPT>().STATUS_VALUE_SET();
                    // Shows MOVIEICONS2 again when GSD.ORBFLG is set. The orb branch of the movie
                    // window hides it.
                    if (GSD.ORBFLG)
                    {
                        GSD.MOVIEICONS2.SetActive(true);
                    }
                    if (GSD.FLG_LIST[4] == 0)
                    {
                        GSD.FLG_LIST[4] = 1;
                        GSD.INFOLIST[4].SetActive(true);
                    }
                    break;
                case "STATUSSETWND":
                    GSD.STATUSSETWND.SetActive(true);
                    window = GSD.STATUSSETWND;
                    GameObject.Find("ContinueOBJ").GetComponent<SET_PARAMETER_SCRIPT>().STATUS_AL_SET();
                    break;
                // The window stays null here. The coroutine activates ITEMWND, fills it, and hides
                // the overlay when done.
                case "ITEMWND":
                    GameObject.Find("ItemWindowLoading").transform.localScale = new Vector2(1, 1);
                    StartCoroutine(ITEMWNDSETIE());
                    break;
                case "EQUIPALLWND":
                    // The plain entry resets EQALL_FLG and fills the list. The _RANK entry instead
                    // shows EQUIP_PLPRATE, which SlideRight hides on close.
                    GSD.EQALL_FLG = 0;
                    GSD.EQUIPALLWND.SetActive(true);
                    GSD.EQDETAILTEXT_LABEL.localScale = new Vector2(1, 1);
                    window = GSD.EQUIPALLWND;
                    GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().EQ_ALL_SETS();
                    break;
                case "EQUIPALLWND_RANK":
                    GSD.EQUIPALLWND.SetActive(true);
                    GSD.EQUIP_PLPRATE.SetActive(true);
                    window = GSD.EQUIPALLWND;
                    break;
                case "SHORTCUTWND":
                    GSD.SHORTCUTWND.SetActive(true);
                    window = GSD.SHORTCUTWND;
                    // Fills four shortcut labels from SHORTCUT_ARRAY slots 0 to 3. An empty slot
                    // shows a fixed label, and any other value is looked up in ITEMDIC, whose
                    // indexer throws KeyNotFoundException for an unknown ID.
                    ITEM_C ss;
                    if(GSD.SHORTCUT_ARRAY[0] != string.Empty)
                    {
                        ss = GSD.ITEMDIC[GSD.SHORTCUT_ARRAY[0]];
                        GameObject.Find("ShortcutText01").GetComponent<Text>().text = ss.ITEM_NAME;
                    }
                    else
                    {
                        GameObject.Find("ShortcutText01").GetComponent<Text>().text = "なし";
                    }
                    if (GSD.SHORTCUT_ARRAY[1] != string.Empty)
                    {
                        ss = GSD.ITEMDIC[GSD.SHORTCUT_ARRAY[1]];
                        GameObject.Find("ShortcutText02").GetComponent<Text>().text = ss.ITEM_NAME;
                    }
                    else
                    {
                        GameObject.Find("ShortcutText02").GetComponent<Text>().text = "なし";
                    }
                    if (GSD.SHORTCUT_ARRAY[2] != string.Empty)
                    {
                        ss = GSD.ITEMDIC[GSD.SHORTCUT_ARRAY[2]];
                        GameObject.Find("ShortcutText03").GetComponent<Text>().text = ss.ITEM_NAME;
                    }
                    else
                    {
                        GameObject.Find("ShortcutText03").GetComponent<Text>().text = "なし";
                    }
                    if (GSD.SHORTCUT_ARRAY[3] != string.Empty)
                    {
                        ss = GSD.ITEMDIC[GSD.SHORTCUT_ARRAY[3]];
                        GameObject.Find("ShortcutText04").GetComponent<Text>().text = ss.ITEM_NAME;
                    }
                    else
                    {
                        GameObject.Find("ShortcutText04").GetComponent<Text>().text = "なし";
                    }
                    break;
                 
              
                case "TRADEWND1":
                    GSD.TRADEWND1.SetActive(true);
                    window = GSD.TRADEWND1;
                    GameObject.Find("KOUKANLV").GetComponent<Text>().text = "現在のアイテム交換Lv：" + PLAYER_C.SHOP_KOUKANLV;
                    // Shows the table entry at the current level. A level at or past the table's
                    // length throws IndexOutOfRangeException.
                    GameObject.Find("KRANKUPBTN/traderankupvalue").GetComponent<Text>().text = GSD.SHOP_KOUKANTABLE_GL[PLAYER_C.SHOP_KOUKANLV].ToString();
                    if(GSD.FLG_LIST[8] == 0)
                    {
                        GSD.FLG_LIST[8] = 1;
                        GSD.INFOLIST[8].SetActive(true);
                    }
                    break;
                case "TRADEWND2":
                    GSD.TRADEWND2.SetActive(true);
                    window = GSD.TRADEWND2;
                    GameObject.Find("ContinueOBJ").GetComponent<SET_TRADE_SCRIPT>().TradeWindowSet();
                    break;
                case "STRONGWND1":
                    GSD.STRONGWND1.SetActive(true);
                    window = GSD.STRONGWND1;
                    GameObject.Find("KYOUKALV").GetComponent<Text>().text = "現在の強化技術Lv：" + PLAYER_C.SHOP_KYOUKALV;
                    GameObject.Find("SRANKUPBTN/kyoukarankupvalue").GetComponent<Text>().text = GSD.SHOP_KYOUKATABLE_GL[PLAYER_C.SHOP_KYOUKALV].ToString();
                    // Hides KYOUKABTN_TR when this window opens. RENSEIWND1 does the same.
                    GSD.KYOUKABTN_TR.localScale = new Vector2(0, 0);
                    GSD.GROWSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1004").ToString();
                    if (GSD.FLG_LIST[7] == 0)
                    {
                        GSD.FLG_LIST[7] = 1;
                        GSD.INFOLIST[7].SetActive(true);
                    }
                    break;
                case "RENSEIWND1":
                    GSD.RENSEIWND1.SetActive(true);
                    window = GSD.RENSEIWND1;
                    GameObject.Find("RENSEILV").GetComponent<Text>().text = "現在の錬成技術Lv：" + PLAYER_C.SHOP_RENSEILV;
                    GameObject.Find("RRANKUPBTN/renseirankupvalue").GetComponent<Text>().text = GSD.SHOP_RENSEITABLE_GL[PLAYER_C.SHOP_RENSEILV].ToString();
                    GSD.KYOUKABTN_TR.localScale = new Vector2(0, 0);
                    GSD.RENSEISPACEOBJ.localScale = new Vector2(0, 0);
                    // The checks add up: level 2 hides REN_TR[2], level 3 hides [2] and [3], and
                    // level 4 or more hides [2] to [4]. Level 1 hides none, and indexes 0 and 1
                    // are never touched here.
                    if(PLAYER_C.SHOP_RENSEILV >= 2)
                    {
                        GSD.REN_TR[2].localScale = new Vector2(0, 0);
                    }
                    if(PLAYER_C.SHOP_RENSEILV >= 3)
                    {
                        GSD.REN_TR[3].localScale = new Vector2(0, 0);
                    }
                    if(PLAYER_C.SHOP_RENSEILV >= 4)
                    {
                        GSD.REN_TR[4].localScale = new Vector2(0, 0);
                    }
                    if (GSD.FLG_LIST[9] == 0)
                    {
                        GSD.FLG_LIST[9] = 1;
                        GSD.INFOLIST[9].SetActive(true);
                    }
                    break;
                case "STAGEWND":
                    GSD.STAGEWND.SetActive(true);
                    window = GSD.STAGEWND;
                    // The stage name and value labels are cleared on every open.
                    GSD.STAGENAME_TEXT.text = string.Empty;
                    GSD.STAGELV_VALUE_TEXT.text = string.Empty;
                    GSD.STAGE_F_VALUE_TEXT.text = string.Empty;
                    if (GSD.FLG_LIST[3] == 0)
                    {
                        GSD.FLG_LIST[3] = 1;
                        GSD.INFOLIST[3].SetActive(true);
                    }
                    break;
                case "TIPSWND":
                    GSD.TIPSWND.SetActive(true);
                    window = GSD.TIPSWND;
                    // Integer Random.Range excludes the upper bound, so tipsrand is always a valid
                    // index. An empty OssanDetail gives 0, and the indexing throws.
                    int tipsrand = UnityEngine.Random.Range(0, GSD.OssanDetail.Count);
                    GameObject.Find("tipslabels2").GetComponent<Text>().text = GSD.OssanDetail[tipsrand];
                    break;
                default:
                    break;
            }
            // The select sound plays for every name whenever the loading check passes.
            GSD.SelectAudio.Play();
            // ITEMWND has no window to punch here, and SHOPWND is left unpunched as well.
            if (GameObjectName != "ITEMWND" && GameObjectName != "SHOPWND")
            {
                iTween.PunchScale(window, iTween.Hash("x", 0.2f, "y", 0.2f, "delay", 0.0f, "time", 0.3f));
            }
        }
        // Runs on every call, loading or not, after any window work.
        GSD.COGL.GetComponent<SET_KYOUKA_RENSEI_SCRIPT>().SetFunc(8, -1);
    }
    /// <summary>
    /// Activates PETWND and runs the two setup calls synchronously, during StartCoroutine. It then
    /// hides the loading overlay after 0.25 seconds.
    /// </summary>
    public IEnumerator PETWNDSETIE()
    {
        GSD.PETWND.SetActive(true);
        GSD.COGL_SCRIPT.PETSELECT_SET();
        GSD.COGL_SCRIPT.PETOBJ_INSTANTIATE();
        yield return new WaitForSeconds(0.25f);
        GameObject.Find("ItemWindowLoading").transform.localScale = new Vector2(0, 0);
    }
    /// <summary>
    /// Fills the item window one frame group later. It waits 0.05 s after activation, then sorts
    /// every inventory list before the fill calls read them.
    /// </summary>
    public IEnumerator ITEMWNDSETIE()
    {
        GSD.ITEMWND.SetActive(true);
        yield return new WaitForSeconds(0.05f);
        GSD.EQIconOFF();
        // Sorts by ID parsed as int, so "10" comes after "9". A non-numeric ID makes int.Parse
        // throw FormatException and ends the coroutine.
        GSD.C_INV_LIST_GL.Sort((CONSUME_INV_C a, CONSUME_INV_C b)
                        => int.Parse(a.ID) - int.Parse(b.ID));
        // Sorts each of the first EQUIP_CGL equipment lists the same way.
        for (int itc = 0; (itc < GSD.EQUIP_CGL); itc++)
        {
            GSD.E_INV_LIST_LIST_GL[itc].Sort((EQUIP_INV_C a, EQUIP_INV_C b)
                            => int.Parse(a.ID) - int.Parse(b.ID));
        }
        GSD.O_INV_LIST_GL.Sort((ITEM_INV_C a, ITEM_INV_C b)
                        => int.Parse(a.IDs) - int.Parse(b.IDs));
        GameObject gobuff = GameObject.Find("CITEMPANEL/ScrollView/Viewport/Content");
        // Resets each scroll view's content to x 21 before it is refilled.
        gobuff.GetComponent<RectTransform>().anchoredPosition = new Vector2(21, 0);
        GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV();
        gobuff = GameObject.Find("EQITEMPANEL/ScrollView/Viewport/Content");
        gobuff.GetComponent<RectTransform>().anchoredPosition = new Vector2(21, 0);
        GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETEQUIPINV(0);
        GSD.INVBUFF_CLEAR();
        GSD.MenuGoldSet();
        //カウント
        GameObject.Find("NOWBAGSIZE").GetComponent<Text>().text = GSD.C_INV_LIST_GL.Count.ToString() + " / " + PLAYER_C.PL_INVSIZE.ToString();
        GSD.RENSEISPACEOBJ.localScale = new Vector2(0, 0);
        GSD.RDetailOpenBTNTransform.localScale = new Vector2(0, 0);
        GSD.GSTAR_OBJ_TR.localScale = new Vector2(0, 0);
        GSD.SSTAR_OBJ_TR.localScale = new Vector2(0, 0);
        // The global set in SlideLeft picks the tab. 0 opens the consumables tab with its one-time
        // hint. Any other value opens the equipment tab with EQ0 selected, and 2 also switches to
        // the rensei layout.
        if (GSD.WINDOW_FLG_GL == 0)
        {
            GSD.CITEMBTN_GL.GetComponent<ITEMBTNClickScript>().Wclick();
            GameObject.Find("MAT_URINE").transform.localScale = new Vector2(1, 1);
            GameObject.Find("MAT_IMG").transform.localScale = new Vector2(1, 1);
            GSD.KYOUKASPACE.localScale = new Vector2(0, 0);
            if (GSD.FLG_LIST[5] == 0)
            {
                GSD.FLG_LIST[5] = 1;
                GSD.INFOLIST[5].SetActive(true);
            }
        }
        else
        {
            GSD.EQITEMBTN_GL.GetComponent<ITEMBTNClickScript>().Wclick();
            GameObject.Find("EQ0").GetComponent<EQSelectChangeScript>().EQBTNCLICK();
            // Waits 0.1 s after the equipment tab click before changing the layout.
            yield return new WaitForSeconds(0.1f);
            if (GSD.WINDOW_FLG_GL == 2)
            {
                GSD.OOR_FLG = true;
                GSD.RENSEISPACEOBJ.localScale = new Vector2(1, 1);
                GSD.RENSEIBTN_TR.localScale = new Vector2(0, 0);
                GSD.RENSEINOBTN_TR.localScale = new Vector2(1, 1);
                GSD.RDetailOpenBTNTransform.localScale = new Vector2(1, 1);
                GSD.OPLABEL_SCALE(0.0f);
                GameObject.Find("MAT_URINE").transform.localScale = new Vector2(0, 0);
                GSD.MAT_IMG.transform.localScale = new Vector2(0, 0);
                GSD.MAT_IMG2.transform.localScale = new Vector2(0, 0);
            }
            yield return new WaitForSeconds(0.08f);
            // After another 0.08 s, writes the counts of four item IDs into their labels. It then
            // scales the stone display using this instance's RENSEI_FLG, not the global.
            GSD.STONE_SHOW_OFF();
            GSD.FABSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1005").ToString();
            GSD.MATSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1006").ToString();
            GSD.MIRSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1007").ToString();
            GSD.REBSTONE_VALUE.text = GSD.OTHERITEM_COUNT_CHECK("1008").ToString();
            GSD.STONE_SHOW_SCALE(RENSEI_FLG);
        }
        // The overlay and ALLSELLBTN are hidden only after every wait, so the window is punched
        // with a 0.1 s delay once it is filled.
        GameObject.Find("ItemWindowLoading").transform.localScale = new Vector2(0, 0);
        GameObject.Find("ALLSELLBTN").transform.localScale = new Vector2(0, 0);
        iTween.PunchScale(GSD.ITEMWND, iTween.Hash("x", 0.15f, "y", 0.15f, "delay", 0.1f, "time", 0.25f));
    }
    /// <summary>
    /// Always calls FIELD_WAKU_OFF and plays the cancel sound first, with no loading check. Several
    /// cases then call FIELD_WAKU_ON again, so for them the border ends up on.
    /// </summary>
    public void SlideRight()
    {
        GSD.FIELD_WAKU_OFF();
        GSD.CanselAudio.Play();
        switch (GameObjectName)
        {
            case "STORECHECK":
                GSD.STORECHECK.SetActive(false);
                break;
            case "MVCHECKWND":
                // Closing this window puts the screen orientation back to portrait.
                Screen.orientation = ScreenOrientation.Portrait;
                GSD.MVCHECKWND.SetActive(false);
                break;
            case "MOVIEWND":
                GSD.MOVIEWND.transform.localScale = new Vector2(0, 0);
                break;
            case "SHOPWND":
                GSD.SHOPWND.SetActive(false);
                break;
            case "SETTINGWND":
                GSD.SETTINGWND.SetActive(false);
                break;
            case "ARTWND":
                GSD.ARTWND.SetActive(false);
                break;
            case "RANKWND":
                GSD.RANKWND.SetActive(false);
                break;
            case "PASSYWND":
                // Resets psimg's scale to 1 so the next open starts from full size.
                GSD.PASSYWND.transform.FindChild("psimg").transform.localScale = new Vector2(1f, 1f);
                GSD.PASSYWND.SetActive(false);
                break;
            case "MONBANWND":
                GSD.MONBANWND.SetActive(false);
                break;
            case "STRONGWND1":
                GSD.STRONGWND1.SetActive(false);
                break;



            case "PETWND":
                // Calls GET_EQOP_STATUS before PETWND is deactivated.
                GSD.GET_EQOP_STATUS();
                GSD.PETWND.SetActive(false);
                break;
            case "TRADEWND1":
                GSD.TRADEWND1.SetActive(false);
                break;
            case "MENUWND":
                GSD.MENUWND.SetActive(false);
                break;
            case "EXITWND":
                GSD.EXITWND.SetActive(false);
                break;
            case "STATUSSETWND":
                // Refreshes the status values before the window is hidden.
                GameObject.Find("ContinueOBJ").GetComponent<SET_PARAMETER_SCRIPT>().STATUS_VALUE_SET();
                GSD.FIELD_WAKU_ON();
                GSD.STATUSSETWND.SetActive(false);
                break;
            case "SELLWND":
                GameObject.Find("GuardWindow").transform.localScale = new Vector2(0, 0);
                GSD.FIELD_WAKU_ON();
                GSD.SELLWND.SetActive(false);
                break;
            case "EQUIPALLWND":
                GSD.FIELD_WAKU_ON();
                GSD.EQUIP_PLPRATE.SetActive(false);
                GSD.EQUIPALLWND.SetActive(false);
                break;
            case "TRADEWND2":
                GSD.FIELD_WAKU_ON();
                GSD.KYOUKABTN_TR.localScale = new Vector2(0, 0);
                GSD.TRADEWND2.SetActive(false);
                break;
            case "SHORTCUTWND":
                GSD.SHORTCUTWND.SetActive(false);
                break;
            case "ITEMWND":
                // The border is turned back on only when the window was opened with a nonzero
                // EVENT_FLG, which is the equipment path.
                if (GSD.WINDOW_FLG_GL > 0)
                {
                    GSD.FIELD_WAKU_ON();
                }
                GSD.ITEMWND.SetActive(false);
                break;
            case "RENSEIWND1":
                // After a nonzero open, undoes the rensei layout. It also sets RENSEI_FLG_GL to -1
                // and WINDOW_FLG_GL to 0, which stay until the next SlideLeft copies new values.
                if (GSD.WINDOW_FLG_GL > 0)
                {
                    GSD.FIELD_WAKU_OFF();
                    GSD.RENSEIBTN_TR.localScale = new Vector2(0, 0);
                    GSD.RENSEINOBTN_TR.localScale = new Vector2(0, 0);
                    GSD.OPLABEL_SCALE(1.0f);
                    GSD.RENSEISPACEOBJ.localScale = new Vector2(0, 0);
                    GSD.RENSEI_FLG_GL = -1;
                    GSD.WINDOW_FLG_GL = 0;
                }
                GSD.RENSEIWND1.SetActive(false);
                break;
            case "STAGEWND":
                GSD.STAGEWND.SetActive(false);
                break;
            case "TIPSWND":
                GSD.TIPSWND.SetActive(false);
                break;
            default:
                break;
        }
    }
}
