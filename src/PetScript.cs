/*
 * Drives one pet row: feeding it materials to raise its level, taking it along or leaving it
 * behind, and releasing it. All pet state lives in GSD.PET_INV_GL at index SCROLLNO; after each
 * change the row is redrawn, and while the stage number is above 0 FIELDSP_CHECK rebuilds the pets
 * shown in the field. Release is two-step: PETDELETE_FUNC stores the index in GSD.PET_DELETE_NO
 * and opens the confirm window, and PETDELOK or PETDELNG answers it.
 */
using UnityEngine;
            using UnityEngine.UI;
public class PetScript : MonoBehaviour {

    /// <summary>
    /// Indices after a removed pet move down by one; PETDELOK rebuilds the pet objects afterwards.
    /// </summary>
    public int SCROLLNO = 0;//このペットのSCROLLNO
    /// <summary>
    /// Material kind 0 to 7, in the order read by PETLVUP_FUNC.
    /// </summary>
    public int ESA_ELEM = 0;//エサのジャンル
    public int ESA_NEED = 0;//エサの値
    public void PETLVUP_FUNC()
    {
        int sizebuff=0;
        // Cases 0 to 7 read grass, wood, cloth, iron, stone, soul, legacy and ORBK; any other kind
        // leaves sizebuff at 0, so the feed passes only when ESA_NEED is 0 or less.
        switch (ESA_ELEM)
        {
            case 0: sizebuff = PLAYER_C.PL_GRASS; break;
            case 1: sizebuff = PLAYER_C.PL_WOOD; break;
            case 2: sizebuff = PLAYER_C.PL_CLOTH; break;
            case 3: sizebuff = PLAYER_C.PL_IRON; break;
            case 4: sizebuff = PLAYER_C.PL_STONE; break;
            case 5: sizebuff = PLAYER_C.PL_SOUL; break;
            case 6: sizebuff = PLAYER_C.PL_LEGACY; break;
            case 7: sizebuff = PLAYER_C.PL_ORBK; break;
        }
        if (sizebuff >= ESA_NEED)
        {
            // ESA_CALC gets the kind, the amount and 1; the level rises by exactly one per
            // successful feed and the pet inventory is saved last.
            GSD.COGL_SCRIPT.ESA_CALC(ESA_ELEM, ESA_NEED, 1);
            GSD.PET_INV_GL[SCROLLNO].PETLV++;
            GSD.COGL_SCRIPT.PETOBJ_UPDATE(SCROLLNO);
            GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
            GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();
            iTween.PunchScale(this.gameObject, iTween.Hash("x", 0.25f, "y", 0.25f, "delay", 0f, "time", 0.15F));
            PLAYER_C.PET_INVSAVE();
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("エサとなる素材が足りません。");
        }
    }


    public void PETSELECT_FUNC()
    {//ペットを連れていくよう
        int progetnumcheck = 0;

        // Counts pets already taken along; e.g. with PL_PET_CAGE 2 and one pet set, a second may
        // join but a third is refused.
        for (int i = 0; i < GSD.PET_INV_GL.Count; i++)
        {
            if (GSD.PET_INV_GL[i].PET_SET_FLG == 1)
            {
                progetnumcheck++;
            }
        }
        if (progetnumcheck < PLAYER_C.PL_PET_CAGE)
        {

            GSD.PET_INV_GL[SCROLLNO].PET_SET_FLG = 1;
            GSD.COGL_SCRIPT.PETSELECT_SET();
            GSD.COGL_SCRIPT.PETOBJ_UPDATE(SCROLLNO);
            GSD.EquipBtnAudio.Play();
            // The field is rebuilt only when the stage number is above 0; otherwise only the list
            // and the row change.
            if ((int)GSD.STAGE_NO_GL > 0)
            {
                FIELDSP_CHECK();
            }
           
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("ペットはこれ以上連れていけません。");
            
        }
        

    }



    public void PETRELEASE_FUNC()
    {
        GSD.EquipBtnAudio.Play();
        GSD.PET_INV_GL[SCROLLNO].PET_SET_FLG = 0;

        //オート取得のONOFFチェック
        bool bcheck = false;

        // If no pet remains taken along after this release, auto-get is switched off by setting
        // PL_EQAUTO_GET to 0.
        for (int i = 0; i < GSD.PET_INV_GL.Count; i++)
        {
            if (GSD.PET_INV_GL[i].PET_SET_FLG == 1)
            {
                bcheck = true;
            }
        }
        if (!bcheck)
        {
            PLAYER_C.PL_EQAUTO_GET = 0;
        }
        GSD.COGL_SCRIPT.PETOBJ_UPDATE(SCROLLNO);
        if ((int)GSD.STAGE_NO_GL > 0)
        {
            FIELDSP_CHECK();
        }

      
    }



    /// <summary>
    /// Refreshes the auto-get toggle tint, clears the four field slots and instantiates one object
    /// per taken-along pet in list order. The N-th set pet goes into slot N of GSD.FIELD_PET_LIST,
    /// so this relies on no more pets being set than there are slots.
    /// </summary>
    public void FIELDSP_CHECK()
    {
        
        GSD.EQAUTOGET_SPACE.SetActive(true);
        // Value 1 gives EAON one tint and EAOFF the other; any other value swaps them.
        if (PLAYER_C.PL_EQAUTO_GET==1)
        {
            GSD.EQAUTOGET_SPACE.transform.FindChild("EAON").GetComponent<Image>().color = GSD.ColorGet("#8A8A8AFF");
            GSD.EQAUTOGET_SPACE.transform.FindChild("EAOFF").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
        }
        else
        {
            GSD.EQAUTOGET_SPACE.transform.FindChild("EAON").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
            GSD.EQAUTOGET_SPACE.transform.FindChild("EAOFF").GetComponent<Image>().color = GSD.ColorGet("#8A8A8AFF");
        }


        for (int j = 0; j < 4; j++)
        {
            foreach (Transform child in GSD.FIELD_PET_LIST[j].transform)
            {
                GameObject.Destroy(child.gameObject);
            }
        }
        PET_INV_C buff = new PET_INV_C();
        // objcount advances even if instantiation returns null, so later pets keep their slot
        // numbers.
        int objcount = 0;//IsSetFlgがたってるやつ分回してObj作る
        int setodr = 0;
        for (int i = 0; i < GSD.PET_INV_GL.Count; i++)
        {
            buff = GSD.PET_INV_GL[i];
            if (buff.PET_SET_FLG == 1)
            {
                GameObject pet_GO = Instantiate(GSD.PETDIC[buff.PETID].PET_RESOURCE, new Vector3(0, 0, 20), Quaternion.identity) as GameObject;

                if (pet_GO != null)
                {
                    pet_GO.name = "PETOBJECT" + objcount;
                    pet_GO.transform.SetParent(GSD.FIELD_PET_LIST[objcount].transform);
                    pet_GO.transform.position = GSD.FIELD_PET_LIST[objcount].transform.position;
                    // Slots 0 to 3 get sorting orders 150, 152, 151 and 153, so slot 1 draws above
                    // slot 2.
                    switch (objcount)
                    {
                        case 0: setodr = 150; break;
                        case 1: setodr = 152; break;
                        case 2: setodr = 151; break;
                        case 3: setodr = 153; break;

                    }
                    pet_GO.transform.FindChild("mobimg").GetComponent<SpriteRenderer>().sortingOrder = setodr;
                    // Scale comes from the pet definition's PET_SIZE, used for both x and y.
                    pet_GO.transform.localScale = new Vector2(GSD.PETDIC[buff.PETID].PET_SIZE, GSD.PETDIC[buff.PETID].PET_SIZE);
                }
               
                objcount++;
            }
        }
        
    }


    public void PETDELETE_FUNC()
    {
        // PETDELOK reads the index from here, not from its own SCROLLNO.
        GSD.PET_DELETE_NO = SCROLLNO;
        GSD.PETDELWND.SetActive(true);
        GSD.PETDELWND.transform.FindChild("PETNAMES").GetComponent<Text>().text = GSD.PETDIC[GSD.PET_INV_GL[SCROLLNO].PETID].PETNAME+"Lv."+GSD.PET_INV_GL[SCROLLNO].PETLV;

    }

    public void PETDELOK()
    {
        System.Collections.Generic.List<PET_INV_C> NewList = new System.Collections.Generic.List<PET_INV_C>();
        // A taken-along pet cannot be released; the shown text says so and the list is left
        // unchanged.
        if (GSD.PET_INV_GL[GSD.PET_DELETE_NO].PET_SET_FLG == 0)
        {
            // Builds a new list without the chosen index, keeping order; e.g. removing index 1
            // from [A, B, C] gives [A, C], so C moves to index 1.
            for (int i = 0; i < GSD.PET_INV_GL.Count; i++)
            {
                if (i == GSD.PET_DELETE_NO)
                {
                    continue;
                }
                NewList.Add(GSD.PET_INV_GL[i]);
            }
            GSD.PET_INV_GL = NewList;
            // Pet objects are rebuilt from the new list before the shortened inventory is saved.
            GSD.COGL_SCRIPT.PETOBJ_INSTANTIATE();
            PLAYER_C.PET_INVSAVE();

            GSD.PETDELWND.SetActive(false);
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("選択中のペットは逃がすことができません。");
        }
       
    }


    public void PETDELNG()
    {
        GSD.PETDELWND.SetActive(false);
    }

}
