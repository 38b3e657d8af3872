/*
 * Builds and refreshes an inventory window's rows from shared lists on GSD, and saves those lists
 * after they change. Start runs SetIE, which sizes the row arrays and stacks the CITEM, EITEM and
 * OITEM rows 80 units apart. While ITEMWND and SELLWND are briefly active, SetIE also caches each
 * row's name, count, icon and marker objects by path, along with GSD's detail-panel references.
 * SETCONSUMEINV, SETEQUIPINV and SETOTHERINV clear their rows, redraw them by list index from
 * GSD.ITEMDIC and GSD.ITEMICONDIC, and end with SETSHOWRESET. The single-entry methods act on
 * GSD.INVNO_GL and save with INVSAVE 0, 1 or 2 for the C, E or O list. EQ_ALL_SETS and
 * EQ_ALL_SET_RANK fill a separate gear panel, from the equipped entries or from a text record.
 */
using System.Collections;

using System.Collections.Generic;

using UnityEngine;

using UnityEngine.UI;

using System;



public class SET_INVENTRY_SCRIPT : MonoBehaviour

{
    /// <summary>
    /// Name texts of the C rows, where slot k holds CITEM{k+1}/ItemName; sized PL_INVSIZE by SetIE,
    /// and its entries stay null until SetIE's lookups run after the first pause.
    /// </summary>
    Text[] C_NAMETEXT;

    /// <summary>
    /// Count texts of the C rows, always written as "x " followed by the count.
    /// </summary>
    Text[] C_VALUETEXT;



    /// <summary>
    /// Icons of the C rows; an empty row shows GSD.NULLSP.
    /// </summary>
    Image[] C_ICONIMG;





    /// <summary>
    /// Name texts of the E rows, sized PL_INV_E_MAX; SETEQUIPINV and EQ_EMARKSET index them up to
    /// PL_EQINVSIZE, so that size must not exceed PL_INV_E_MAX.
    /// </summary>
    Text[] E_NAMETEXT;

    /// <summary>
    /// ItemHideNO texts of the E rows; SETEQUIPINV sets each shown row's text to its own row
    /// number.
    /// </summary>
    Text[] E_INDEXTEXT;



    Image[] E_ICONIMG;

    /// <summary>
    /// Rank icons of the E rows: NULLSP, RARESP or LEGESP for EQRANK 0, 1 or 2.
    /// </summary>
    Image[] E_RLICONIMG;

    /// <summary>
    /// Lock icons kept as Transforms, because they are shown at scale 1 and hidden at scale 0
    /// instead of being deactivated.
    /// </summary>
    Transform[] E_LOCKICONIMG;





    /// <summary>
    /// Name texts of the O rows, sized PL_INVSIZE like the C rows and drawn by SETOTHERINV.
    /// </summary>
    Text[] O_NAMETEXT;

    Text[] O_VALUETEXT;



    Image[] O_ICONIMG;





    // Use this for initialization

    void Start()

    {

        // SetIE pauses 0.1 s twice, so the row arrays are not filled at least until the first
        // pause ends; methods that write rows need SetIE to have finished.
        StartCoroutine(SetIE());

    }



    /// <summary>
    /// Stacks each row group downwards from its first row: row k goes 80 units below row k-1, with
    /// x set to 0. For CITEM1 at y -40, CITEM2 lands at -120 and CITEM3 at -200. ITEMWND is
    /// activated around the work because GameObject.Find only returns active objects, and it is
    /// left inactive afterwards.
    /// </summary>
    public void PositionSet(int invsize)

    {
        GSD.ITEMWND.SetActive(true);

        int i = 2;
        string n = "CITEM";
        string items = string.Empty;
        float lengths = 80.0f;
        float yPos = 0.0f;

        yPos = GameObject.Find("CITEM1").GetComponent<RectTransform>().anchoredPosition.y;

        // Runs invsize-1 times, moving CITEM2 through CITEM{invsize}; CITEM1 keeps its place, and
        // an invsize of 0 or 1 moves nothing.
        for (int j = 0; j < invsize - 1; j++)
        {

            items = n + i.ToString();
            yPos += -lengths;
            GameObject.Find(items).GetComponent<RectTransform>().anchoredPosition = new Vector2(0.0f, yPos);
            i++;

        }



        i = 2;
        n = "EITEM";
        items = string.Empty;
        lengths = 80.0f;
        yPos = 0.0f;

        // yPos is reseeded from EITEM1, so the E column starts from its own first row and not from
        // where the C column ended.
        yPos = GameObject.Find("EITEM1").GetComponent<RectTransform>().anchoredPosition.y;

        // The E rows count PL_EQINVSIZE, not the invsize passed in, so this column can differ in
        // length from the C and O columns.
        for (int j = 0; j < (int)PLAYER_C.PL_EQINVSIZE - 1; j++)
        {
            items = n + i.ToString();
            yPos += -lengths;
            GameObject.Find(items).GetComponent<RectTransform>().anchoredPosition = new Vector2(0.0f, yPos);
            i++;
            // The scale reset hits the row just moved, because items still holds that row's name
            // after i++.
            GameObject.Find(items).transform.localScale = new Vector2(1f, 1f);
        }



        i = 2;
        n = "OITEM";
        items = string.Empty;
        lengths = 80.0f;
        yPos = 0.0f;

        yPos = GameObject.Find("OITEM1").GetComponent<RectTransform>().anchoredPosition.y;

        // The O column uses the same count as the C column.
        for (int j = 0; j < invsize - 1; j++)
        {
            items = n + i.ToString();
            yPos += -lengths;
            GameObject.Find(items).GetComponent<RectTransform>().anchoredPosition = new Vector2(0.0f, yPos);
            i++;
        }

        GSD.ITEMWND.SetActive(false);

    }



    /// <summary>
    /// Allocates the row arrays, lays out the rows, then looks up every panel and row object while
    /// ITEMWND and SELLWND are active. The windows close again only after the last step, so every
    /// GameObject.Find in here runs while they are open.
    /// </summary>
    IEnumerator SetIE()

    {
        int invsize = PLAYER_C.PL_INVSIZE;


        // C and O arrays take PL_INVSIZE; E arrays take PL_INV_E_MAX.
        C_NAMETEXT = new Text[invsize];

        C_VALUETEXT = new Text[invsize];

        E_NAMETEXT = new Text[PLAYER_C.PL_INV_E_MAX];

        E_INDEXTEXT = new Text[PLAYER_C.PL_INV_E_MAX];

        O_NAMETEXT = new Text[invsize];

        O_VALUETEXT = new Text[invsize];



        C_ICONIMG = new Image[invsize];

        E_ICONIMG = new Image[PLAYER_C.PL_INV_E_MAX];

        E_RLICONIMG = new Image[PLAYER_C.PL_INV_E_MAX];

        E_LOCKICONIMG = new Transform[PLAYER_C.PL_INV_E_MAX];



        O_ICONIMG = new Image[invsize];

        // PositionSet leaves ITEMWND inactive on return, so it is opened again right after, before
        // any lookup.
        PositionSet(invsize);

        GSD.ITEMWND.SetActive(true);

        GSD.SELLWND.SetActive(true);



        // Each lookup calls GetComponent on the result of GameObject.Find, so a missing or
        // inactive object throws NullReferenceException here.
        GSD.ITEMN_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/ITEMN").GetComponent<Text>();

        GSD.RANKN_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/RANKN").GetComponent<Text>();

        GSD.SETSUMEI_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/SETSUMEI").GetComponent<Text>();

        GSD.NOURYOKU_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/NOURYOKU").GetComponent<Text>();

        GSD.URINE = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/URINE").GetComponent<Text>();

        GSD.MAT_URINE = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/MAT_URINE").GetComponent<Text>();

        GSD.MAT_URINE2 = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/MAT_URINE2").GetComponent<Text>();

        GSD.MAT_IMG = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/MAT_IMG").GetComponent<Image>();

        GSD.MAT_IMG2 = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/MAT_IMG2").GetComponent<Image>();

        GSD.MatSellImg = GameObject.Find("MatSellImg").GetComponent<Image>();



        GSD.SPDV_TEXT = GameObject.Find("SPD_VALUE").GetComponent<Text>();

        GSD.SPDOBJ_GL = GameObject.Find("SPDOBJ");



        GSD.OP0_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/OP0").GetComponent<Text>();

        GSD.OP1_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/OP1").GetComponent<Text>();

        GSD.OP2_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/OP2").GetComponent<Text>();

        GSD.OP3_TEXT = GameObject.Find("ITEMWND/PANELGROUP/INVGROUPS/OP3").GetComponent<Text>();



        GSD.RENSEI_OP0_TEXT = GameObject.Find("RENSEI_OP0").GetComponent<Text>();

        GSD.RENSEI_OP1_TEXT = GameObject.Find("RENSEI_OP1").GetComponent<Text>();

        GSD.RENSEI_OP2_TEXT = GameObject.Find("RENSEI_OP2").GetComponent<Text>();

        GSD.RENSEI_OP3_TEXT = GameObject.Find("RENSEI_OP3").GetComponent<Text>();



        // LOCK_IMG and LockTrigger are kept as Transforms, so they are shown and hidden through
        // scale.
        GSD.LOCK_IMG = GameObject.Find("LOCK_IMG").transform;

        GSD.LockTrigger = GameObject.Find("LockTrigger").transform;

        // LockTrigger starts hidden at zero scale.
        GSD.LockTrigger.localScale = new Vector2(0f, 0f);



        yield return new WaitForSeconds(0.1f); //0.1秒待つ





        string n = string.Empty;

        string items = "CITEM";

        string item2 = "/ItemName";

        // Object names count from 1 and array slots from 0: i = 1 builds "CITEM1/ItemName" and
        // stores it in C_NAMETEXT[0].
        for (int i = 1; i <= invsize; i++)

        {

            n = items + i.ToString() + item2;

            C_NAMETEXT[i - 1] = GameObject.Find(n).GetComponent<Text>();

        }



        n = string.Empty;

        item2 = "/CountValue";

        for (int i = 1; i <= invsize; i++)

        {

            n = items + i.ToString() + item2;

            C_VALUETEXT[i - 1] = GameObject.Find(n).GetComponent<Text>();

        }



        n = string.Empty;

        item2 = "/ItemIcon";

        for (int i = 1; i <= invsize; i++)

        {

            n = items + i.ToString() + item2;

            C_ICONIMG[i - 1] = GameObject.Find(n).GetComponent<Image>();

        }





        n = string.Empty;

        items = "EITEM";

        item2 = "/ItemName";

        // E lookups run to PL_INV_E_MAX, which may differ from the PL_EQINVSIZE rows that
        // PositionSet placed.
        for (int i = 1; i <= PLAYER_C.PL_INV_E_MAX; i++)
        {

            n = items + i.ToString() + item2;

            E_NAMETEXT[i - 1] = GameObject.Find(n).GetComponent<Text>();

        }



        n = string.Empty;

        items = "EITEM";

        item2 = "/ItemHideNO";

        for (int i = 1; i <= PLAYER_C.PL_INV_E_MAX; i++)

        {

            n = items + i.ToString() + item2;

            E_INDEXTEXT[i - 1] = GameObject.Find(n).GetComponent<Text>();

        }



        n = string.Empty;

        item2 = "/ItemIcon";

        for (int i = 1; i <= PLAYER_C.PL_INV_E_MAX; i++)

        {

            n = items + i.ToString() + item2;

            E_ICONIMG[i - 1] = GameObject.Find(n).GetComponent<Image>();

        }



        n = string.Empty;

        item2 = "/ItemRLIcon";

        for (int i = 1; i <= PLAYER_C.PL_INV_E_MAX; i++)

        {

            n = items + i.ToString() + item2;

            E_RLICONIMG[i - 1] = GameObject.Find(n).GetComponent<Image>();

        }



        n = string.Empty;

        item2 = "/ItemLockIcon";

        for (int i = 1; i <= PLAYER_C.PL_INV_E_MAX; i++)

        {

            n = items + i.ToString() + item2;

            // Only the Transform is kept, because the lock icon is toggled by scale.
            E_LOCKICONIMG[i - 1] = GameObject.Find(n).transform;

        }

        n = string.Empty;

        items = "OITEM";

        item2 = "/ItemName";

        for (int i = 1; i <= invsize; i++)

        {

            n = items + i.ToString() + item2;

            O_NAMETEXT[i - 1] = GameObject.Find(n).GetComponent<Text>();

        }



        n = string.Empty;

        item2 = "/CountValue";

        for (int i = 1; i <= invsize; i++)

        {

            n = items + i.ToString() + item2;

            O_VALUETEXT[i - 1] = GameObject.Find(n).GetComponent<Text>();

        }



        n = string.Empty;

        item2 = "/ItemIcon";

        for (int i = 1; i <= invsize; i++)

        {

            n = items + i.ToString() + item2;

            O_ICONIMG[i - 1] = GameObject.Find(n).GetComponent<Image>();

        }

        yield return new WaitForSeconds(0.1f); //0.1秒待つ
        // EQ_ELEM_STRINGCHANGE runs after the second pause, while both windows are still active;
        // they close only after it returns.
        GSD.EQ_ELEM_STRINGCHANGE();

        GSD.SELLWND.SetActive(false);
        GSD.ITEMWND.SetActive(false);

    }



    /// <summary>
    /// Redraws every C row from GSD.C_INV_LIST_GL by position, saves with INVSAVE(0) and blanks the
    /// detail panel. List entries at index PL_INVSIZE or above get no row.
    /// </summary>
    public void SETCONSUMEINV()

    {

        int invsize = PLAYER_C.PL_INVSIZE;

        ITEM_C itembuff1 = new ITEM_C();

        ITEM_ICON_C gcIconCbuff = new ITEM_ICON_C();



        // Clearing first leaves rows past the list's end blank: with 3 entries and PL_INVSIZE 10,
        // rows 3 to 9 keep empty texts and NULLSP.
        for (int i = 0; i < invsize; i++)

        {

            C_NAMETEXT[i].text = string.Empty;

            C_VALUETEXT[i].text = string.Empty;

            C_ICONIMG[i].sprite = GSD.NULLSP;

        }



        for (int i = 0; i < invsize; i++)

        {

            // iCmp(i, Count) is simply i < Count, so only rows backed by an entry are read.
            if (iCmp(i, GSD.C_INV_LIST_GL.Count))

            {

                // The entry's ID must be a key of both ITEMDIC and ITEMICONDIC, or the dictionary
                // indexer throws KeyNotFoundException.
                itembuff1 = GSD.ITEMDIC[GSD.C_INV_LIST_GL[i].ID];

                C_NAMETEXT[i].text = itembuff1.ITEM_NAME;

                C_VALUETEXT[i].text = "x " + GSD.C_INV_LIST_GL[i].COUNTv.ToString();



                gcIconCbuff = GSD.ITEMICONDIC[GSD.C_INV_LIST_GL[i].ID];

                C_ICONIMG[i].sprite = gcIconCbuff.ICON_IMG.sprite;

                // Each item's icon is resized to that item's stored width and height, so a row's
                // size changes with its item.
                C_ICONIMG[i].gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(gcIconCbuff.ICON_WIDTH, gcIconCbuff.ICON_HEIGHT);

            }

        }

        INVITEM_SAVE.INVSAVE(0);

        SETSHOWRESET();

    }



    /// <summary>
    /// Updates only the count text of row GSD.INVNO_GL, which must be a valid index into both
    /// C_VALUETEXT and C_INV_LIST_GL.
    /// </summary>
    public void COUNTONLYSET(int flg)

    {

        C_VALUETEXT[GSD.INVNO_GL].text = "x " + GSD.C_INV_LIST_GL[GSD.INVNO_GL].COUNTv.ToString();

        // At zero or below, the entry is removed and the whole list is redrawn, so later entries
        // move up one row: removing row 1 of 4 puts old rows 2 and 3 at rows 1 and 2 and blanks
        // row 3.
        if (GSD.C_INV_LIST_GL[GSD.INVNO_GL].COUNTv <= 0)

        {

            GSD.C_INV_LIST_GL.Remove(GSD.C_INV_LIST_GL[GSD.INVNO_GL]);
            // The object named "IC" plus GSD.ITEMID_GL is hidden by zero scale, and it must exist
            // or Find returns null and the call throws.
            GameObject.Find("IC" + GSD.ITEMID_GL).transform.localScale = new Vector2(0f, 0f);

            SETCONSUMEINV();

        }

        // Saves in both branches; after a removal SETCONSUMEINV has already saved once.
        INVITEM_SAVE.INVSAVE(0);

    }

    /// <summary>
    /// Removes the selected entry of the current element's list with no count check, then redraws
    /// that element and saves with INVSAVE(1).
    /// </summary>
    public void EQCOUNTONLYSET()

    {
        GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL].Remove(GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL][GSD.INVNO_GL]);

        SETEQUIPINV(GSD.EQ_ELEM_GL);

        INVITEM_SAVE.INVSAVE(1);

    }



    /// <summary>
    /// Redraws the E rows from GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL] but shows only entries whose
    /// item's ITEM_EQ_ELEM equals elemno. Other entries leave their row blank, so each row stays at
    /// its list index instead of closing up. Within this class the only caller passes
    /// GSD.EQ_ELEM_GL, so both choices agree.
    /// </summary>
    public void SETEQUIPINV(int elemno)

    {

        int invsize = (int)PLAYER_C.PL_EQINVSIZE;

        ITEM_C itembuff1 = new ITEM_C();

        ITEM_ICON_C gcIconCbuff = new ITEM_ICON_C();



        for (int i = 0; i < invsize; i++)

        {

            E_NAMETEXT[i].text = string.Empty;

            // Grey is the default name colour for entries that are not equipped.
            E_NAMETEXT[i].color = new Color(0.2f, 0.2f, 0.2f);

            E_INDEXTEXT[i].text = string.Empty;

            E_ICONIMG[i].sprite = GSD.NULLSP;

            E_RLICONIMG[i].sprite = GSD.NULLSP;

            E_LOCKICONIMG[i].localScale = new Vector2(0f, 0f);



            // GSD's success texts and both material images are reset along with the rows, so these
            // references must already be set on GSD; apart from MAT_IMG, this class does not
            // assign them.
            GSD.SUC_P_VALUE.text = string.Empty;

            GSD.SUC_A_VALUE.text = string.Empty;

            GSD.RSUC_P_VALUE.text = string.Empty;

            GSD.MAT_IMG.sprite = GSD.MAT_IMGLIST[8].sprite;

            GSD.K_MAT_IMG.sprite = GSD.MAT_IMGLIST[8].sprite;



        }



        // The list is chosen by GSD.EQ_ELEM_GL, while entries are filtered by the elemno argument.
        List<EQUIP_INV_C> biTEMS = GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL];

        for (int i = 0; i < invsize; i++)

        {

            // Entries at index PL_EQINVSIZE or above are never drawn.
            if (iCmp(i, biTEMS.Count))

            {

                itembuff1 = GSD.ITEMDIC[biTEMS[i].ID];

                if (itembuff1.ITEM_EQ_ELEM == elemno)

                {

                    // Name suffix by PLUSVALUE: 3 gives "name + 3", 0 gives the bare name, and -2
                    // gives "name - 2" through Mathf.Abs. An equipped entry (EQFLG) also gets the
                    // "[E] " prefix and the teal colour (0.2, 0.5, 0.5) instead of grey.
                    if (biTEMS[i].PLUSVALUE >= 1)

                    {

                        if (biTEMS[i].EQFLG)

                        {

                            E_NAMETEXT[i].text = "[E] " + itembuff1.ITEM_NAME + " + " + biTEMS[i].PLUSVALUE.ToString();

                            E_NAMETEXT[i].color = new Color(0.2f, 0.5f, 0.5f);

                        }

                        else

                        {

                            E_NAMETEXT[i].text = itembuff1.ITEM_NAME + " + " + biTEMS[i].PLUSVALUE.ToString();

                            E_NAMETEXT[i].color = new Color(0.2f, 0.2f, 0.2f);

                        }



                        if (biTEMS[i].LOCKFLG)

                        {

                            E_LOCKICONIMG[i].localScale = new Vector2(1f, 1f);

                        }

                        else

                        {

                            E_LOCKICONIMG[i].localScale = new Vector2(0f, 0f);

                        }



                    }

                    else

                    {

                        if (biTEMS[i].PLUSVALUE == 0)

                        {
                            if (biTEMS[i].EQFLG)

                            {

                                E_NAMETEXT[i].text = "[E] " + itembuff1.ITEM_NAME;

                                E_NAMETEXT[i].color = new Color(0.2f, 0.5f, 0.5f);

                            }

                            else

                            {

                                E_NAMETEXT[i].text = itembuff1.ITEM_NAME;

                                E_NAMETEXT[i].color = new Color(0.2f, 0.2f, 0.2f);

                            }



                        }

                        else
                        {

                            if (biTEMS[i].EQFLG)

                            {

                                E_NAMETEXT[i].text = "[E] " + itembuff1.ITEM_NAME + " - " + Mathf.Abs(biTEMS[i].PLUSVALUE).ToString();

                                E_NAMETEXT[i].color = new Color(0.2f, 0.5f, 0.5f);

                            }

                            else

                            {

                                E_NAMETEXT[i].text = itembuff1.ITEM_NAME + " - " + Mathf.Abs(biTEMS[i].PLUSVALUE).ToString();

                                E_NAMETEXT[i].color = new Color(0.2f, 0.2f, 0.2f);

                            }

                        }



                        if (biTEMS[i].LOCKFLG)

                        {

                            E_LOCKICONIMG[i].localScale = new Vector2(1f, 1f);

                        }

                        else

                        {

                            E_LOCKICONIMG[i].localScale = new Vector2(0f, 0f);

                        }



                    }


                    // The row number written here is also the entry's index in the list, because
                    // rows are not compacted.
                    E_INDEXTEXT[i].text = i.ToString();



                    gcIconCbuff = GSD.ITEMICONDIC[biTEMS[i].ID];

                    E_ICONIMG[i].sprite = gcIconCbuff.ICON_IMG.sprite;

                    E_ICONIMG[i].gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(gcIconCbuff.ICON_WIDTH, gcIconCbuff.ICON_HEIGHT);



                    // An EQRANK other than 0, 1 or 2 keeps the NULLSP set while clearing.
                    switch (biTEMS[i].EQRANK)

                    {

                        case 0:

                            E_RLICONIMG[i].sprite = GSD.NULLSP;

                            break;

                        case 1:

                            E_RLICONIMG[i].sprite = GSD.RARESP;

                            break;

                        case 2:

                            E_RLICONIMG[i].sprite = GSD.LEGESP;

                            break;

                    }



                }

            }

        }

        SETSHOWRESET();

    }



    /// <summary>
    /// Sets the chosen slot INVNO_GL as the only equipped item of the current element. The first
    /// pass clears every matching item's equipped flag, and the second pass sets it on the chosen
    /// one. Names, colours and lock icons are written at i, the row that SETEQUIPINV gave the item.
    /// </summary>
    public void EQ_EMARKSET()

    {

        int invsize = (int)PLAYER_C.PL_EQINVSIZE;

        int EQElem = GSD.EQ_ELEM_GL;

        ITEM_C itembuff1 = new ITEM_C();

        List<EQUIP_INV_C> biTEMS = GSD.E_INV_LIST_LIST_GL[GSD.EQ_ELEM_GL];



        // First pass: every shown entry of the element loses EQFLG and is redrawn grey without the
        // prefix. Only indexes below PL_EQINVSIZE are reached, so entries past that keep whatever
        // flag they had.
        for (int i = 0; i < invsize; i++)

        {

            if (iCmp(i, biTEMS.Count))

            {

                itembuff1 = GSD.ITEMDIC[biTEMS[i].ID];

                if (itembuff1.ITEM_EQ_ELEM == EQElem)

                {

                    // The flag is cleared on the list entry itself, so the change is kept in GSD's
                    // list and saved at the end.
                    biTEMS[i].EQFLG = false;

                    if (biTEMS[i].PLUSVALUE >= 1)

                        E_NAMETEXT[i].text = itembuff1.ITEM_NAME + " + " + biTEMS[i].PLUSVALUE.ToString();

                    else if (biTEMS[i].PLUSVALUE < 0)

                        E_NAMETEXT[i].text = itembuff1.ITEM_NAME + " - " + Mathf.Abs(biTEMS[i].PLUSVALUE).ToString();

                    else

                        E_NAMETEXT[i].text = itembuff1.ITEM_NAME;



                    if (biTEMS[i].LOCKFLG)

                    {

                        E_LOCKICONIMG[i].localScale = new Vector2(1f, 1f);

                    }

                    else

                    {

                        E_LOCKICONIMG[i].localScale = new Vector2(0f, 0f);

                    }



                    E_NAMETEXT[i].color = new Color(0.2f, 0.2f, 0.2f);



                }

            }

        }



        // Second pass: only the entry at GSD.INVNO_GL is marked, and the scan stops there. If that
        // index is out of range or holds another element's item, nothing ends up equipped.
        for (int i = 0; i < invsize; i++)

        {

            if (iCmp(i, biTEMS.Count))

            {

                itembuff1 = GSD.ITEMDIC[biTEMS[i].ID];

                if (itembuff1.ITEM_EQ_ELEM == EQElem)

                {

                    if (i == GSD.INVNO_GL)

                    {

                        biTEMS[i].EQFLG = true;

                        if (biTEMS[i].PLUSVALUE >= 1)

                        {

                            E_NAMETEXT[i].text = "[E] " + itembuff1.ITEM_NAME + " + " + biTEMS[i].PLUSVALUE.ToString();

                            E_NAMETEXT[i].color = new Color(0.2f, 0.5f, 0.5f);

                        }

                        else
                        {

                            // For PLUSVALUE 0 the suffix is empty, and for -2 it is " - 2".
                            E_NAMETEXT[i].text = "[E] " + itembuff1.ITEM_NAME + (biTEMS[i].PLUSVALUE < 0 ? " - " + Mathf.Abs(biTEMS[i].PLUSVALUE).ToString() : "");

                            E_NAMETEXT[i].color = new Color(0.2f, 0.5f, 0.5f);

                        }

                        if (biTEMS[i].LOCKFLG)

                        {

                            E_LOCKICONIMG[i].localScale = new Vector2(1f, 1f);

                        }

                        else

                        {

                            E_LOCKICONIMG[i].localScale = new Vector2(0f, 0f);

                        }

                        // The sell button is hidden once an entry has been marked as equipped.
                        GSD.SELLBTN_TR.localScale = new Vector2(0f, 0f);

                        break;



                    }

                }

            }

        }

        // The status is recomputed and the E lists are saved even when the second pass marked
        // nothing.
        GSD.GET_EQOP_STATUS();

        INVITEM_SAVE.INVSAVE(1);

    }



    /// <summary>
    /// Follows SETCONSUMEINV for GSD.O_INV_LIST_GL, whose entries carry their key in IDs instead of
    /// ID, and saves with INVSAVE(2).
    /// </summary>
    public void SETOTHERINV()

    {

        int invsize = PLAYER_C.PL_INVSIZE;

        ITEM_C itembuff1 = new ITEM_C();

        ITEM_ICON_C gcIconCbuff = new ITEM_ICON_C();



        for (int i = 0; i < invsize; i++)

        {

            O_NAMETEXT[i].text = string.Empty;

            O_VALUETEXT[i].text = string.Empty;

            O_ICONIMG[i].sprite = GSD.NULLSP;

        }



        for (int i = 0; i < invsize; i++)

        {

            // Rows past O_INV_LIST_GL.Count keep the blanks set just above.
            if (iCmp(i, GSD.O_INV_LIST_GL.Count))

            {

                // IDs must be a key of both ITEMDIC and ITEMICONDIC, or the dictionary indexer
                // throws.
                itembuff1 = GSD.ITEMDIC[GSD.O_INV_LIST_GL[i].IDs];

                O_NAMETEXT[i].text = itembuff1.ITEM_NAME;

                O_VALUETEXT[i].text = "x " + GSD.O_INV_LIST_GL[i].COUNTv.ToString();



                gcIconCbuff = GSD.ITEMICONDIC[GSD.O_INV_LIST_GL[i].IDs];

                O_ICONIMG[i].sprite = gcIconCbuff.ICON_IMG.sprite;

                O_ICONIMG[i].gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(gcIconCbuff.ICON_WIDTH, gcIconCbuff.ICON_HEIGHT);

            }

        }

        INVITEM_SAVE.INVSAVE(2);

        SETSHOWRESET();

    }



    /// <summary>
    /// Same flow as COUNTONLYSET for the O list, but no "IC" object is hidden. After a removal,
    /// SETOTHERINV saves once and this method saves again.
    /// </summary>
    public void OTHERCOUNTONLYSET()

    {

        O_VALUETEXT[GSD.INVNO_GL].text = "x " + GSD.O_INV_LIST_GL[GSD.INVNO_GL].COUNTv.ToString();

        if (GSD.O_INV_LIST_GL[GSD.INVNO_GL].COUNTv <= 0)

        {

            GSD.O_INV_LIST_GL.Remove(GSD.O_INV_LIST_GL[GSD.INVNO_GL]);

            SETOTHERINV();

        }

        INVITEM_SAVE.INVSAVE(2);

    }



    /// <summary>
    /// Removes the O entry at index no and saves without redrawing, so the O rows keep their
    /// current contents until SETOTHERINV runs. An index outside the list throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public void OTHER_STONECHECK(int no)
    {

        GSD.O_INV_LIST_GL.Remove(GSD.O_INV_LIST_GL[no]);
        INVITEM_SAVE.INVSAVE(2);

    }



    /// <summary>
    /// Removes a consumable and saves the consumable list (INVSAVE(0)), as the other consumable
    /// paths do.
    /// </summary>
    public void C_DELETECHECK(int no)

    {

        // As in OTHER_STONECHECK, no row is redrawn here, and no must be a valid list index.
        GSD.C_INV_LIST_GL.Remove(GSD.C_INV_LIST_GL[no]);

        INVITEM_SAVE.INVSAVE(0);

    }







    /// <summary>
    /// Blanks the item detail panel: ITEMN and the material texts become empty, and RANKN,
    /// SETSUMEI, NOURYOKU and URINE show "-". The action buttons, the four option rows and both
    /// star objects are hidden at zero scale.
    /// </summary>
    public void SETSHOWRESET()

    {

        GSD.ITEMN_TEXT.text = string.Empty;

        GSD.RANKN_TEXT.text = "-";

        GSD.SETSUMEI_TEXT.text = "-";

        GSD.NOURYOKU_TEXT.text = "-";

        GSD.URINE.text = "-";

        GSD.MAT_URINE.text = string.Empty;

        GSD.MAT_URINE2.text = string.Empty;

        GSD.K_MAT_NEED_V1.text = string.Empty;

        GSD.K_MAT_NEED_V2.text = string.Empty;

        // Hiding works through zero scale, so these objects stay active and GameObject.Find can
        // still reach them.
        GSD.USEBTN_TR.localScale = new Vector2(0f, 0f);

        GSD.EQBTN_TR.localScale = new Vector2(0f, 0f);

        GSD.SELLBTN_TR.localScale = new Vector2(0f, 0f);

        GSD.SCBTN.localScale = new Vector2(0f, 0f);

        GSD.OP0_TR.localScale = new Vector2(0f, 0f);
        GSD.OP1_TR.localScale = new Vector2(0f, 0f);
        GSD.OP2_TR.localScale = new Vector2(0f, 0f);
        GSD.OP3_TR.localScale = new Vector2(0f, 0f);

        GSD.GSTAR_OBJ_TR.localScale = new Vector2(0f, 0f);

        GSD.SSTAR_OBJ_TR.localScale = new Vector2(0f, 0f);



        // The RENSEI option texts are cleared and RENSEI_SCALE(0f) is called only when
        // WINDOW_FLG_GL is 2 or more; at lower values they keep their contents.
        if (GSD.WINDOW_FLG_GL >= 2)

        {

            GSD.RENSEI_OP0_TEXT.text = string.Empty;
            GSD.RENSEI_OP1_TEXT.text = string.Empty;
            GSD.RENSEI_OP2_TEXT.text = string.Empty;
            GSD.RENSEI_OP3_TEXT.text = string.Empty;

            GSD.RENSEI_SCALE(0f);

        }

    }



    /// <summary>
    /// Returns whether index is below maxindex, the bound check run before each list read: iCmp(2,
    /// 3) is true, iCmp(3, 3) is false, and any non-negative index fails when maxindex is 0.
    /// </summary>
    public bool iCmp(int index, int maxindex)

    {

        bool bl = true;



        if (index >= maxindex)

        {

            bl = false;

        }

        return bl;

    }





    /// <summary>
    /// Fills gear rows EQN0 to EQN5, one per element list, with the first entry of that list whose
    /// EQFLG is set. Row i is tied to GSD.E_INV_LIST_LIST_GL[i] and GSD.EQALL_RL_IMGLIST[i]. More
    /// than six lists finds no EQN object, and GetComponent on that null result throws.
    /// </summary>
    public void EQ_ALL_SETS()

    {

        string optextg = string.Empty;

        List<EQUIP_INV_C> biTEMS;

        ITEM_C itembuff1 = new ITEM_C();

        string bgobj = "EQN";

        string bgobj2 = string.Empty;

        // All six rows are cleared first, so an element whose list is empty shows an empty row.
        for (int i = 0; i < 6; i++)

        {

            GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().text = string.Empty;

            bgobj2 = bgobj + i.ToString();

            GameObject.Find(bgobj2 + "OP1").GetComponent<Text>().text = string.Empty;

            GameObject.Find(bgobj2 + "OP2").GetComponent<Text>().text = string.Empty;

            GameObject.Find(bgobj2 + "OP3").GetComponent<Text>().text = string.Empty;

            GSD.EQALL_RL_IMGLIST[i].sprite = GSD.NULLSP;

        }



        for (int i = 0; i < GSD.E_INV_LIST_LIST_GL.Count; i++)

        {

            biTEMS = GSD.E_INV_LIST_LIST_GL[i];

            // Entries before the equipped one clear the row again through the else branch, and the
            // break after the equipped one ends the scan, so the row shows that entry. A list with
            // no equipped entry ends with the row cleared.
            for (int j = 0; j < biTEMS.Count; j++)

            {

                if (biTEMS[j].EQFLG)

                {



                    itembuff1 = GSD.ITEMDIC[biTEMS[j].ID];

                    // These names have no spaces: +3 gives "name+3", and a negative value keeps
                    // the minus from ToString, so -2 gives "name-2".
                    if (biTEMS[j].PLUSVALUE > 0)

                    {

                        GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().text = itembuff1.ITEM_NAME + "+" + biTEMS[j].PLUSVALUE.ToString();

                    }

                    else if (biTEMS[j].PLUSVALUE == 0)

                    {

                        GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().text = itembuff1.ITEM_NAME;

                    }

                    else

                    {

                        GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().text = itembuff1.ITEM_NAME + biTEMS[j].PLUSVALUE.ToString();

                    }



                    // Rank 0 draws grey text without Shadow, rank 1 blue (0.25, 0.2, 1) and rank 2
                    // red (0.8, 0.3, 0.3), both with Shadow. Each case ends by setting the row
                    // image to the item's own icon, which replaces the rank sprite assigned just
                    // before it. Any other rank keeps the text colour and Shadow the row already
                    // had, with the image left at NULLSP.
                    switch (biTEMS[j].EQRANK)
                    {

                        case 0:

                            GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);

                            GameObject.Find(bgobj + i.ToString()).GetComponent<Shadow>().enabled = false;

                            GSD.EQALL_RL_IMGLIST[i].sprite = GSD.NULLSP;

                            GSD.EQALL_RL_IMGLIST[i].sprite = GSD.ITEMICONDIC[biTEMS[j].ID].ICON_IMG.sprite;
                            break;

                        case 1:

                            GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().color = new Color(0.25f, 0.2f, 1f);

                            GameObject.Find(bgobj + i.ToString()).GetComponent<Shadow>().enabled = true;

                            GSD.EQALL_RL_IMGLIST[i].sprite = GSD.RARESP;

                            GSD.EQALL_RL_IMGLIST[i].sprite = GSD.ITEMICONDIC[biTEMS[j].ID].ICON_IMG.sprite;

                            break;

                        case 2:

                            GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().color = new Color(0.8f, 0.3f, 0.3f);

                            GameObject.Find(bgobj + i.ToString()).GetComponent<Shadow>().enabled = true;

                            GSD.EQALL_RL_IMGLIST[i].sprite = GSD.LEGESP;

                            GSD.EQALL_RL_IMGLIST[i].sprite = GSD.ITEMICONDIC[biTEMS[j].ID].ICON_IMG.sprite;

                            break;

                        default:
                            //下回りはそのままで。。

                            break;

                    }



                    string n = string.Empty;

                    string bu = string.Empty;

                    n = bgobj + i.ToString();

                    // OPBOOLCHECK decides whether an option is shown. When it passes, the
                    // OP_LIST_GL entry is used as a format string, so an entry "{0}%" with
                    // OP1VALUE 12 ends in "12%". Braces other than {0} in an entry make
                    // string.Format throw FormatException.
                    if (GSD.OPBOOLCHECK(biTEMS[j].OP1))

                    {

                        bu = "効果1：" + GSD.OP_LIST_GL[biTEMS[j].OP1];

                        optextg = string.Format(bu, biTEMS[j].OP1VALUE.ToString());

                        GameObject.Find(n + "OP1").GetComponent<Text>().text = optextg;

                    }

                    else

                    {

                        GameObject.Find(n + "OP1").GetComponent<Text>().text = "効果1： - ";

                    }



                    if (GSD.OPBOOLCHECK(biTEMS[j].OP2))

                    {

                        bu = "効果2：" + GSD.OP_LIST_GL[biTEMS[j].OP2];

                        optextg = string.Format(bu, biTEMS[j].OP2VALUE.ToString());

                        GameObject.Find(n + "OP2").GetComponent<Text>().text = optextg;

                    }

                    else

                    {

                        GameObject.Find(n + "OP2").GetComponent<Text>().text = "効果2： - ";

                    }



                    if (GSD.OPBOOLCHECK(biTEMS[j].OP3))

                    {

                        bu = "効果3：" + GSD.OP_LIST_GL[biTEMS[j].OP3];

                        optextg = string.Format(bu, biTEMS[j].OP3VALUE.ToString());

                        GameObject.Find(n + "OP3").GetComponent<Text>().text = optextg;

                    }

                    else

                    {

                        GameObject.Find(n + "OP3").GetComponent<Text>().text = "効果3： - ";

                    }

                    break;

                }

                else

                {

                    string bh = string.Empty;

                    GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().text = string.Empty;

                    bh = bgobj + i.ToString();

                    GameObject.Find(bh + "OP1").GetComponent<Text>().text = string.Empty;

                    GameObject.Find(bh + "OP2").GetComponent<Text>().text = string.Empty;

                    GameObject.Find(bh + "OP3").GetComponent<Text>().text = string.Empty;
                    GSD.EQALL_RL_IMGLIST[i].sprite = GSD.NULLSP;
                }

            }

        }

    }





    /// <summary>
    /// Fills the all-gear panel from a ranked player's record: entries are split on ';', fields
    /// within an entry on ','. Field order is name/ID, plus value, rank, three option ID and value
    /// pairs, then the recipe count, as EQ_ALLSTRING_GET writes them. For example
    /// "A,1,3,5,10,0,0,0,0,2" gives ID "A", +1, rank 3, option 5 at value 10 and a recipe count of
    /// 2.
    /// </summary>
    public void EQ_ALL_SET_RANK(string rankstring)

    {

        // An empty record splits into one empty piece, which the fields[0] check below skips, so
        // all panel rows end up blanked. A trailing ';' likewise leaves an empty last piece.
        string[] biTEMS = rankstring.Split(';');


        string[] fields = new string[13];
        string optextg = string.Empty;
        string eqname = string.Empty;
        int eplus = 0;
        int erank = 0;
        int eop1 = 0;
        int eop1v = 0;
        int eop2 = 0;
        int eop2v = 0;
        int eop3 = 0;
        int eop3v = 0;
        int erecnt = 0;

        List<EQUIP_INV_C> GCIV = new List<EQUIP_INV_C>();





        // The split index i, not the position in GCIV, is passed as the constructor's second
        // argument, so after a skipped empty piece the two differ.
        for (int i = 0; i < biTEMS.Length; i++)

        {
            if (i < biTEMS.Length)
            {
                fields = biTEMS[i].Split(',');

                // A piece with an empty first field is skipped and adds nothing to GCIV, so later
                // entries move up one panel row.
                if (fields[0] != string.Empty)
                {

                    // When an entry has fewer fields, each missing one keeps the value parsed for
                    // the previous entry, because these variables live outside the loop. int.Parse
                    // throws FormatException on any non-numeric field.
                    if (fields.Length >= 1) { eqname = fields[0]; }

                    if (fields.Length >= 2) { eplus = int.Parse(fields[1]); }

                    if (fields.Length >= 3) { erank = int.Parse(fields[2]); }

                    if (fields.Length >= 4) { eop1 = int.Parse(fields[3]); }

                    if (fields.Length >= 5) { eop1v = int.Parse(fields[4]); }

                    if (fields.Length >= 6) { eop2 = int.Parse(fields[5]); }

                    if (fields.Length >= 7) { eop2v = int.Parse(fields[6]); }

                    if (fields.Length >= 8) { eop3 = int.Parse(fields[7]); }

                    if (fields.Length >= 9) { eop3v = int.Parse(fields[8]); }

                    if (fields.Length >= 10) { erecnt = int.Parse(fields[9]); }

                    // The new entry is stored only in the local GCIV list; GSD's inventory lists
                    // are not touched.
                    GCIV.Add(new EQUIP_INV_C(eqname, i, eplus, eop1, eop1v, eop2, eop2v, eop3, eop3v, erank, false, false, 0, erecnt));
                }

            }

        }



        ITEM_C bsitembuff1 = new ITEM_C();

        string bgobj = "EQN";

        string bgobj2 = "EQ_DETAILBTN";

        string itt = string.Empty;
        // Each row i of the panel (EQN0.., EQ_DETAILBTN0.., EQALL_RL_IMGLIST) is filled from GCIV[i].
        for (int i = 0; i < GSD.EQALL_RL_IMGLIST.Length; i++)

        {
            // Rows past the entries, and entries whose item fails ITEMSHOW, have their row blanked
            // and their detail button given ID "0000", so an earlier ranked player's gear does not
            // stay visible.
            if (i < GCIV.Count && GSD.ITEMSHOW(GCIV[i].ID))
            {
                bsitembuff1 = GSD.ITEMDIC[GCIV[i].ID];

                // Names follow the EQ_ALL_SETS format: +1 gives "name+1", and a negative value
                // keeps its own minus.
                if (GCIV[i].PLUSVALUE > 0)

                {

                    GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().text = bsitembuff1.ITEM_NAME + "+" + GCIV[i].PLUSVALUE.ToString();

                }

                else if (GCIV[i].PLUSVALUE == 0)

                {

                    GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().text = bsitembuff1.ITEM_NAME;

                }

                else

                {

                    GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().text = bsitembuff1.ITEM_NAME + GCIV[i].PLUSVALUE.ToString();

                }



                // Ranks are handled as in EQ_ALL_SETS, except that the image is not reset
                // beforehand. An unlisted rank therefore keeps the colour, Shadow and image this
                // row had from an earlier fill.
                switch (GCIV[i].EQRANK)

                {

                    case 0:

                        GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().color = new Color(0.2f, 0.2f, 0.2f);

                        GameObject.Find(bgobj + i.ToString()).GetComponent<Shadow>().enabled = false;

                        GSD.EQALL_RL_IMGLIST[i].sprite = GSD.NULLSP;

                        GSD.EQALL_RL_IMGLIST[i].sprite = GSD.ITEMICONDIC[GCIV[i].ID].ICON_IMG.sprite;

                        break;

                    case 1:

                        GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().color = new Color(0.25f, 0.2f, 1f);

                        GameObject.Find(bgobj + i.ToString()).GetComponent<Shadow>().enabled = true;

                        GSD.EQALL_RL_IMGLIST[i].sprite = GSD.RARESP;

                        GSD.EQALL_RL_IMGLIST[i].sprite = GSD.ITEMICONDIC[GCIV[i].ID].ICON_IMG.sprite;

                        break;

                    case 2:

                        GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().color = new Color(0.8f, 0.3f, 0.3f);

                        GameObject.Find(bgobj + i.ToString()).GetComponent<Shadow>().enabled = true;

                        GSD.EQALL_RL_IMGLIST[i].sprite = GSD.LEGESP;

                        GSD.EQALL_RL_IMGLIST[i].sprite = GSD.ITEMICONDIC[GCIV[i].ID].ICON_IMG.sprite;

                        break;

                    default:

                        //下回りはそのままで。。

                        break;

                }



                string n = string.Empty;

                string bu = string.Empty;

                n = bgobj + i.ToString();
                if (GSD.OPBOOLCHECK(GCIV[i].OP1))

                {

                    bu = "効果1：" + GSD.OP_LIST_GL[GCIV[i].OP1];

                    optextg = string.Format(bu, GCIV[i].OP1VALUE.ToString());

                    GameObject.Find(n + "OP1").GetComponent<Text>().text = optextg;

                }

                else

                {

                    // An option that fails OPBOOLCHECK shows the fallback literal and is stored as
                    // 0, so the detail button receives 0 instead of the parsed ID, while its value
                    // is still copied.
                    GameObject.Find(n + "OP1").GetComponent<Text>().text = "効果1：なし";

                    GCIV[i].OP1 = 0;

                }



                if (GSD.OPBOOLCHECK(GCIV[i].OP2))

                {

                    bu = "効果2：" + GSD.OP_LIST_GL[GCIV[i].OP2];

                    optextg = string.Format(bu, GCIV[i].OP2VALUE.ToString());

                    GameObject.Find(n + "OP2").GetComponent<Text>().text = optextg;

                }

                else

                {

                    GameObject.Find(n + "OP2").GetComponent<Text>().text = "効果2：なし";

                    GCIV[i].OP2 = 0;

                }



                if (GSD.OPBOOLCHECK(GCIV[i].OP3))

                {

                    bu = "効果3：" + GSD.OP_LIST_GL[GCIV[i].OP3];

                    optextg = string.Format(bu, GCIV[i].OP3VALUE.ToString());

                    GameObject.Find(n + "OP3").GetComponent<Text>().text = optextg;

                }

                else

                {

                    GameObject.Find(n + "OP3").GetComponent<Text>().text = "効果3：なし";

                    GCIV[i].OP3 = 0;

                }





                // The row's detail button receives a copy of the entry's fields, including RECNT
                // from the tenth field.
                itt = bgobj2 + i.ToString();

                EQDetailBtnScript ceb = GameObject.Find(itt).GetComponent<EQDetailBtnScript>();

                ceb.ITEMID = GCIV[i].ID;

                ceb.ITEMPLUS = GCIV[i].PLUSVALUE;

                ceb.ITEMRARE = GCIV[i].EQRANK;

                ceb.OP1 = GCIV[i].OP1;

                ceb.OP2 = GCIV[i].OP2;

                ceb.OP3 = GCIV[i].OP3;

                ceb.OP1v = GCIV[i].OP1VALUE;

                ceb.OP2v = GCIV[i].OP2VALUE;

                ceb.OP3v = GCIV[i].OP3VALUE;

                ceb.RECNT = GCIV[i].RECNT;

            }
            else
            {

                string bh = string.Empty;

                GameObject.Find(bgobj + i.ToString()).GetComponent<Text>().text = string.Empty;

                bh = bgobj + i.ToString();

                GameObject.Find(bh + "OP1").GetComponent<Text>().text = string.Empty;

                GameObject.Find(bh + "OP2").GetComponent<Text>().text = string.Empty;

                GameObject.Find(bh + "OP3").GetComponent<Text>().text = string.Empty;
                GSD.EQALL_RL_IMGLIST[i].sprite = GSD.NULLSP;

                itt = bgobj2 + i.ToString();

                EQDetailBtnScript ceb = GameObject.Find(itt).GetComponent<EQDetailBtnScript>();

                // Only ITEMID is reset; the button's other fields keep the values of the last
                // entry it held.
                ceb.ITEMID = "0000";

            }

        }

    }

}
