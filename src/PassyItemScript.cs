/*
 * Sells one offered item from the shop list for a player material. ItemBuy reads the price, the
 * material kind and the item fields from the PASSY_C in psc, and goes on only when
 * GSD.ITEM_INV_CHECK returns true. It then deducts the matching PLAYER_C material, adds the item
 * to the inventory and destroys the offer row, so each row can be bought at most once.
 */
using UnityEngine;
using UnityEngine.UI;


public class PassyItemScript : MonoBehaviour
{

    /// <summary>
    /// Offer data for this row: price, material kind, item kind, item ID and the fields passed on
    /// to the inventory calls.
    /// </summary>
    public PASSY_C psc;

    public void ItemDetailClick()
    {
       PassyItemScript psc2= this.gameObject.transform.parent.gameObject.transform.FindChild("ItemBuy").GetComponent<PassyItemScript>();
    }


    public void ItemBuy()
    {
        // Price in units of the material chosen by ITEMMAT_ELEM; e.g. price 30 with ITEMMAT_ELEM 1
        // and PL_WOOD at 25 shows the shortage text and deducts nothing.
        int useMat = psc.ITEMSELLVALUE;
        bool successBuy=false;

        // When this returns false the method ends with no change and no message of its own.
        if (GSD.ITEM_INV_CHECK(psc.ITEMELEM, GSD.ITEMDIC[psc.ITEMID].ITEM_EQ_ELEM))
        {
            // Cases 0 to 6 map to grass, wood, cloth, iron, stone, soul and legacy; any other
            // value leaves successBuy false, so nothing is paid or given. Each case deducts only
            // when the stock covers the full price, so no stock goes below zero here.
            switch (psc.ITEMMAT_ELEM)
            {
                case 0:
                    if (useMat <= PLAYER_C.PL_GRASS)
                    {

                        PLAYER_C.PL_GRASS -= useMat;
                        successBuy = true;
                    }
                    else
                    {
                        GSD.COGL_SCRIPT.InstantText("素材が足りません。");
                    }
                    break;
                case 1:
                    if (useMat <= PLAYER_C.PL_WOOD)
                    {

                        PLAYER_C.PL_WOOD -= useMat;
                        successBuy = true;
                    }
                    else
                    {
                        GSD.COGL_SCRIPT.InstantText("素材が足りません。");
                    }
                    break;
                case 2:
                    if (useMat <= PLAYER_C.PL_CLOTH)
                    {

                        PLAYER_C.PL_CLOTH -= useMat;
                        successBuy = true;
                    }
                    else
                    {
                        GSD.COGL_SCRIPT.InstantText("素材が足りません。");
                    }
                    break;
                case 3:
                    if (useMat <= PLAYER_C.PL_IRON)
                    {

                        PLAYER_C.PL_IRON -= useMat;
                        successBuy = true;
                    }
                    else
                    {
                        GSD.COGL_SCRIPT.InstantText("素材が足りません。");
                    }
                    break;
                case 4:
                    if (useMat <= PLAYER_C.PL_STONE)
                    {

                        PLAYER_C.PL_STONE -= useMat;
                        successBuy = true;
                    }
                    else
                    {
                        GSD.COGL_SCRIPT.InstantText("素材が足りません。");
                    }
                    break;
                case 5:
                    if (useMat <= PLAYER_C.PL_SOUL)
                    {

                        PLAYER_C.PL_SOUL -= useMat;
                        successBuy = true;
                    }
                    else
                    {
                        GSD.COGL_SCRIPT.InstantText("素材が足りません。");
                    }
                    break;
                case 6:
                    if (useMat <= PLAYER_C.PL_LEGACY)
                    {

                        PLAYER_C.PL_LEGACY -= useMat;
                        successBuy = true;
                    }
                    else
                    {
                        GSD.COGL_SCRIPT.InstantText("素材が足りません。");
                    }
                    break;
            }
            // The material is already paid at this point; the sound, the material display refresh
            // and the item grant follow.
            if (successBuy)
            {
                GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();
                GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();

                // Kinds 0 and 2 add ITEM_COUNT of an item through ITEM_INV_ADD; kind 1 adds one
                // equipment piece with its three options and rank through ITEM_EQ_INV_ADD.
                switch (psc.ITEMELEM)
                {
                    case 0:
                        GSD.ITEM_INV_ADD(psc.ITEMID, psc.ITEM_COUNT);
                        break;
                    case 1:
                        GSD.ITEM_EQ_INV_ADD(psc.ITEMID, psc.ITEMPLUS, psc.ITEM_OP1, psc.ITEM_OP1v, psc.ITEM_OP2, psc.ITEM_OP2v, psc.ITEM_OP3, psc.ITEM_OP3v, psc.ITEM_RANK, false, false, 0, 0);
                        break;

                    case 2:
                        GSD.ITEM_INV_ADD(psc.ITEMID, psc.ITEM_COUNT);
                        break;

                }
                

                // Removing the parent row after a purchase keeps the same offer from being bought
                // again.
                GameObject.Destroy(this.gameObject.transform.parent.gameObject);
            }

        }
    }

}
