/*
 * Buys one shop item and switches between the shop's two tabs. ITEMBUY first checks a per-item
 * purchase limit and then whether the PL_ORBK balance covers ITEMVALUE. Only after both checks
 * does it deduct the price, grant the item or pet cage, save, and have the shop recheck its
 * limits. Each failure shows an instant message instead.
 */
using UnityEngine;

public class ShopBuyScript : MonoBehaviour
{
    public string ITEMID = "";
    public int ITEMVALUE = 100;
    public int ITEMCOUNT = 1;
    public int C_NO;

    public void ITEMBUY()
    {
        // A result above 0 means the limit is reached. IDs not listed in the switch keep 0 and are
        // never limited.
        int result = 0;
        switch (ITEMID)
        {
            case "1023":
                result = GSD.OTHERITEM_COUNT_CHECK(ITEMID);
                break;

            case "1024":
                result = GSD.OTHERITEM_COUNT_CHECK(ITEMID);
                break;

            case "1025":
                result = GSD.OTHERITEM_COUNT_CHECK(ITEMID);
                break;

            case "1026":
                result = GSD.OTHERITEM_COUNT_CHECK(ITEMID);
                break;

            case "PETCAGE":

                // Pet cages are capped at 4, so with 4 or more already owned the purchase is
                // refused.
                if (PLAYER_C.PL_PET_CAGE >= 4)
                {
                    result = 1;
                }

                break;
        }

        if (result <= 0)
        {
            // A price equal to the balance is allowed: 100 orbs buy a 100-orb item and leave 0.
            if (ITEMVALUE <= PLAYER_C.PL_ORBK)
            {
                GSD.GLAC_GL.GetComponent<ClipPlayScript>().acPlay();

                if (ITEMID == "PETCAGE")
                {
                    PLAYER_C.PL_ORBK -= ITEMVALUE;
                    PLAYER_C.PL_PET_CAGE++;
                    PLAYER_C.PL_SML_SAVE();
                }
                else
                {
                    // Regular items are added to the inventory ITEMCOUNT at a time, while a pet
                    // cage only increments a counter.
                    GSD.ITEM_INV_ADD(ITEMID, ITEMCOUNT);
                    iTween.PunchScale(gameObject, iTween.Hash("x", 0.22f, "y", 0.22f, "delay", 0f, "time", 0.33f));
                    PLAYER_C.PL_ORBK -= ITEMVALUE;
                    // For 1025 and 1026, GSD.GET_EQOP_STATUS is also called after the item is
                    // added.
                    if (ITEMID == "1025" || ITEMID == "1026")
                    {
                        GSD.GET_EQOP_STATUS();
                    }
                }

                PLAYER_C.PL_SAVE();
                GSD.COGL_SCRIPT.SHOPLIMITCHECK();
            }
            else
            {
                GSD.COGL_SCRIPT.InstantText("オーブが不足しています。");
            }
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("これ以上同様のアイテムは購入できません。");
        }
    }

    public void TabChange()
    {
        GSD.kirikaeAudio.Play();
        // C_NO 0 shows the first tab, and any other value shows the second.
        if (C_NO == 0)
        {
            GSD.SHOPWND_TAB1.SetActive(true);
            GSD.SHOPWND_TAB2.SetActive(false);
        }
        else
        {
            GSD.SHOPWND_TAB1.SetActive(false);
            GSD.SHOPWND_TAB2.SetActive(true);
        }
    }
}
