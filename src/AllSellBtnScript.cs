/*
 * Previews and carries out selling all equipment that is neither equipped nor locked.
 * ASellShowWindow opens the window and starts AsellIE. AsellIE totals the sale into
 * GSD.ALS_LIST_BUFF: slots 0 to 5 hold element materials, slot 6 holds gold and slot 7 holds
 * legacy. AllSellFunc then removes the items and credits those stored totals. It does not
 * recompute them, so the preview must have run after the last inventory change.
 */
using UnityEngine;
using System.Collections;
using System; // DateTimeを使うのに必要
using System.Collections.Generic; // Listを使うのに必要
using UnityEngine.SceneManagement;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.Networking;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;


public class AllSellBtnScript : MonoBehaviour {
    public int[] SIbuff;
    /// <summary>
    /// Copied into GSD.SELL_ELEM when the window opens. AllSellFunc refreshes the menu gold display
    /// only when this value is 0.
    /// </summary>
    public int Elems;
	// Use this for initialization
	void Start () {

        SIbuff = new int[8];

    }

    public void ASellShowWindow()
    {
        GSD.SELL_ELEM = Elems;
        GSD.SelectAudio.Play();
        GSD.GuardON();
        GSD.AllSellWindow_GL.SetActive(true);
        for (int u = 0; u < 8; u++)
        {
            GSD.ASELLMAT_TEXTGL[u].text = string.Empty;
        }
        // A scale of zero hides the results group while the loading indicator shows. AsellIE swaps
        // the two back when it finishes.
        GameObject.Find("alsgrp").transform.localScale = new Vector2(0, 0);
        GameObject.Find("alLoading").transform.localScale = new Vector2(1, 1);


        StartCoroutine(AsellIE());
    }

    

    public IEnumerator AsellIE()
    {
        // The coroutine yields before scanning, so the opened window and loading indicator are
        // shown first.
        yield return new WaitForSeconds(0.1f);
        // Clears every total, so a reopened window does not add onto the previous preview.
        for(int i = 0; i < GSD.ALS_LIST_BUFF.Count; i++)
        {
            GSD.ALS_LIST_BUFF[i] = 0;
            SIbuff[i] = 0;
        }

        int cElem = 0;
        // Sets the sell multiplier by rank: rank 0 gives 1.0, rank 1 gives 1.5 and rank 2 gives
        // 2.0. Any other rank keeps the multiplier of the previous counted item, which starts at
        // 1.0.
        float smag = 1.0f;
        
        for (int u = 0; u < GSD.EQUIP_CGL; u++)
        {
            for (int i2 = 0; i2 < GSD.E_INV_LIST_LIST_GL[u].Count; i2++)
            {
                EQUIP_INV_C e_itembf = GSD.E_INV_LIST_LIST_GL[u][i2];
                // AllSellFunc uses the same filter, so the preview counts exactly the items it
                // removes.
                if (!e_itembf.EQFLG && !e_itembf.LOCKFLG)
                {
                    switch (e_itembf.EQRANK)
                    {
                        case 0:
                            smag = 1.0f;
                            break;
                        case 1:
                            smag = 1.5f;
                            break;
                        case 2:
                            smag = 2.0f;
                            break;
                    }
                    
                    ITEM_C i_itembf = GSD.ITEMDIC[e_itembf.ID];

                    // Example: ITEM_SELL 100 at rank 1 gives floor(150) = 150 gold.
                    int selltotal = Mathf.FloorToInt(i_itembf.ITEM_SELL * smag);
                    GSD.ALS_LIST_BUFF[6] += selltotal;

                    // Example: with SOZAI_W 50, a sale of 150 gives 3 materials. A result below 1
                    // is raised to 1, so each counted item yields at least one material.
                    long work = Mathf.FloorToInt(selltotal / GSD.SOZAI_W);
                    if (work < 1) work = 1;
                    // Example: work 3 with SOZAI_W2 2 gives 1, and PLUSVALUE 7 adds 2, for 3
                    // legacy. A positive GATYA_FLG then multiplies this by GATYA_FLG times
                    // GSD.g_mag.
                    long work2 = Mathf.FloorToInt(work / GSD.SOZAI_W2) + Mathf.FloorToInt(e_itembf.PLUSVALUE / 3);
                    if (e_itembf.GATYA_FLG > 0)
                    {
                        work2 *= e_itembf.GATYA_FLG * GSD.g_mag;
                    }

                    // A ranked item that would yield no legacy is given 2 instead.
                    if(work2 <= 0 && e_itembf.EQRANK > 0)
                    {
                        work2 = 2;
                    }


                    // Element values 0 to 5 each map to an Elements slot. Any other value keeps
                    // the previous item's slot, which starts at 0.
                    switch (e_itembf.ELEMENT)
                    {
                        case 0:
                            cElem = (int)Elements.WD;
                            break;
                        case 1:
                            cElem = (int)Elements.IR;
                            break;
                        case 2:
                            cElem = (int)Elements.CL;
                            break;
                        case 3:
                            cElem = (int)Elements.GR;
                            break;
                        case 4:
                            cElem = (int)Elements.SO;
                            break;
                        case 5:
                            cElem = (int)Elements.KIKUMU;
                            break;
                    }

                    GSD.ALS_LIST_BUFF[cElem] += work;
                    GSD.ALS_LIST_BUFF[7] += work2;
                    
                }
            }
        }
        yield return new WaitForSeconds(0.15f);
        for (int u = 0; u < 8; u++)
        {
            GSD.ASELLMAT_TEXTGL[u].text = GSD.ALS_LIST_BUFF[u].ToString();
            // Gold is shown with group separators (N0) and overwrites the plain text just written.
            if (u == 6)
            {
                GSD.ASELLMAT_TEXTGL[6].text = GSD.ALS_LIST_BUFF[6].ToString("N0");
            }
        }

        GameObject.Find("alLoading").transform.localScale = new Vector2(0,0);
        GameObject.Find("alsgrp").transform.localScale = new Vector2(1, 1);
    }

    /// <summary>
    /// Closes the window without selling anything.
    /// </summary>
    public void ASellCloseWindow()
    {
        GSD.GuardOFF();
        GSD.AllSellWindow_GL.SetActive(false);
    }

    public void AllSellFunc()
    {

        GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();

        EQUIP_INV_C e_itembf;

        // Items are gathered first and removed after the scan. Removing them inside the index loop
        // would shift the list and skip entries.
        List<EQUIP_INV_C> delitem = new List<EQUIP_INV_C>();
        int fcount = 0;
        for (int i = 0; i < GSD.EQUIP_CGL; i++)
        {
            fcount = GSD.E_INV_LIST_LIST_GL[i].Count;
            for (int i2 = 0; i2 < fcount; i2++)
            {
                e_itembf = GSD.E_INV_LIST_LIST_GL[i][i2];
                if (!e_itembf.EQFLG && !e_itembf.LOCKFLG)
                {

                    delitem.Add(e_itembf);
                    
                }
            }

            for(int i2 = 0; i2 < delitem.Count; i2++)
            {
                GSD.E_INV_LIST_LIST_GL[i].Remove(delitem[i2]);
            }

            // Starts a new list for each category, so items already removed are not tried against
            // the next category's list.
            delitem = new List<EQUIP_INV_C>();

        }

        //素材入手
        PLAYER_C.PL_GRASS += ((int)GSD.ALS_LIST_BUFF[0]);
        PLAYER_C.PL_WOOD += ((int)GSD.ALS_LIST_BUFF[1]);
        PLAYER_C.PL_CLOTH += ((int)GSD.ALS_LIST_BUFF[2]);
        PLAYER_C.PL_IRON += ((int)GSD.ALS_LIST_BUFF[3]);
        PLAYER_C.PL_STONE += ((int)GSD.ALS_LIST_BUFF[4]);
        PLAYER_C.PL_SOUL += ((int)GSD.ALS_LIST_BUFF[5]);
        PLAYER_C.PL_GOLD += ((int)GSD.ALS_LIST_BUFF[6]);
        PLAYER_C.PL_GOLD_ALL += ((int)GSD.ALS_LIST_BUFF[6]);

        // PL_MATERIAL counts only slots 0 to 5, so gold and legacy are left out. Each (int) cast
        // truncates a total before it is added.
        for (int i = 0; i < 6; i++)
        {
            PLAYER_C.PL_MATERIAL += ((int)GSD.ALS_LIST_BUFF[i]);
        }


        PLAYER_C.PL_LEGACY += ((int)GSD.ALS_LIST_BUFF[7]);
        PLAYER_C.PL_LEGACY_ALL += ((int)GSD.ALS_LIST_BUFF[7]);
        // The player is saved first. Then the trade materials and the equipment list for
        // GSD.EQ_ELEM_GL are redrawn, and INVSAVE(1) stores the shrunken inventory.
        PLAYER_C.PL_SAVE();

        GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
        GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETEQUIPINV(GSD.EQ_ELEM_GL);
        INVITEM_SAVE.INVSAVE(1);

        GSD.GuardOFF();
        GSD.AllSellWindow_GL.SetActive(false);
        if(GSD.SELL_ELEM == 0)
        {
            GSD.MenuGoldSet();
        }
    }

}
