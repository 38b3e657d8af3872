/*
 * Uses the consumable assigned to shortcut slot SNO. ItemSCFunc finds that item's ID in the
 * inventory list and applies its HP, TP or auto-heal effect to PLAYER_C. It then calls USECHECK,
 * which takes one from the stack, removes an emptied entry and refreshes the consumables view.
 * Finally, floating text shows the amount restored. The fields index, getflg and ibuff carry the
 * search result and the effect amount into USECHECK and the text.
 */
using UnityEngine;

public class ShortcutItemClickScript : MonoBehaviour
{
    /// <summary>
    /// Index into GSD.SHORTCUT_ARRAY that selects which shortcut slot this button uses.
    /// </summary>
    public int SNO;
    int ibuff = 0;
    int index = 0;
    int count = 0;
    bool getflg = false;

    public void ItemSCFunc()
    {
        index = 0;
        count = 0;
        // The first inventory entry with a matching ID wins, and its position is kept in index for
        // USECHECK.
        for (int i = 0; i < GSD.C_INV_LIST_GL.Count; i++)
        {
            if (GSD.C_INV_LIST_GL[i].ID == GSD.SHORTCUT_ARRAY[SNO])
            {
                index = i;
                getflg = true;
                count = GSD.C_INV_LIST_GL[i].COUNTv;
                break;
            }
        }

        // Nothing happens when the item is absent or its stack count is 0.
        if (count > 0 && getflg)
        {

            // ielem selects the popup text: 0 for HP, 1 for TP, 2 for both and 3 for none.
            int ielem = 0;
            switch (GSD.SHORTCUT_ARRAY[SNO])
            {
                case "0001":
                    ielem = 0;
                    ibuff = 100;
                    // The POTION status is a percentage bonus. With POTION at 25, a base of 100
                    // becomes floor(100 × 1.25) = 125.
                    ibuff = Mathf.FloorToInt(ibuff * (1f + GSD.NOW_STATUS_GET("POTION") / 100f));
                    PLAYER_C.PL_NOW_HP += ibuff;
                    USECHECK();
                    break;
                case "0002":
                    ielem = 0;
                    ibuff = 400;
                    ibuff = Mathf.FloorToInt(ibuff * (1f + GSD.NOW_STATUS_GET("POTION") / 100f));
                    PLAYER_C.PL_NOW_HP += ibuff;
                    USECHECK();
                    break;
                case "0003":
                    ielem = 0;
                    ibuff = 1000;
                    ibuff = Mathf.FloorToInt(ibuff * (1f + GSD.NOW_STATUS_GET("POTION") / 100f));
                    PLAYER_C.PL_NOW_HP += ibuff;
                    USECHECK();
                    break;
                case "0004":
                    ielem = 0;
                    ibuff = 5000;
                    ibuff = Mathf.FloorToInt(ibuff * (1f + GSD.NOW_STATUS_GET("POTION") / 100f));
                    PLAYER_C.PL_NOW_HP += ibuff;
                    USECHECK();
                    break;
                case "0005":
                    ielem = 0;
                    // Items 0005 and 0009 skip the POTION bonus and add a very large flat amount.
                    ibuff = 99999999;
                    PLAYER_C.PL_NOW_HP += ibuff;
                    USECHECK();
                    break;
                case "0006":
                    ielem = 1;
                    ibuff = 30;
                    ibuff = Mathf.FloorToInt(ibuff * (1f + GSD.NOW_STATUS_GET("POTION") / 100f));
                    PLAYER_C.PL_NOW_TP += ibuff;
                    USECHECK();
                    break;
                case "0007":
                    ielem = 1;
                    ibuff = 100;
                    ibuff = Mathf.FloorToInt(ibuff * (1f + GSD.NOW_STATUS_GET("POTION") / 100f));
                    PLAYER_C.PL_NOW_TP += ibuff;
                    USECHECK();
                    break;
                case "0008":
                    ielem = 1;
                    ibuff = 300;
                    ibuff = Mathf.FloorToInt(ibuff * (1f + GSD.NOW_STATUS_GET("POTION") / 100f));
                    PLAYER_C.PL_NOW_TP += ibuff;
                    USECHECK();
                    break;
                case "0009":
                    ielem = 1;
                    ibuff = 99999999;
                    PLAYER_C.PL_NOW_TP += ibuff;
                    USECHECK();
                    break;
                case "0010":
                    // Items 0010 and 0011 add the same flat amount to both HP and TP, with no
                    // POTION bonus.
                    ielem = 2;
                    ibuff = 2000;
                    PLAYER_C.PL_NOW_HP += ibuff;
                    PLAYER_C.PL_NOW_TP += ibuff;
                    USECHECK();
                    break;
                case "0011":
                    ielem = 2;
                    ibuff = 9999999;
                    PLAYER_C.PL_NOW_HP += ibuff;
                    PLAYER_C.PL_NOW_TP += ibuff;
                    USECHECK();
                    break;
                case "0012":
                    ielem = 3;                    
                    // This sets AUTOHEAL to 30 instead of restoring a value, and ielem 3 matches
                    // none of the text branches, so no amount is shown.
                    PLAYER_C.AUTOHEAL = 30;
                    USECHECK();
                    break;

            }
            if (ielem == 0)
            {
                GSD.COGL_SCRIPT.TextShow("HP+" + ibuff.ToString(), 0.5f, 0, false);
            }
            else if (ielem == 1)
            {
                GSD.COGL_SCRIPT.TextShow("TP+" + ibuff.ToString(), 0.5f, 0, false);
            }
            // This is a separate if rather than an else-if. With ielem 2 only this branch runs,
            // showing both lines.
            if (ielem == 2)
            {
                GSD.COGL_SCRIPT.TextShow("HP+" + ibuff.ToString(), 0.5f, 0, false);
                GSD.COGL_SCRIPT.TextShow("TP+" + ibuff.ToString(), 0.5f, 0, false);
            }
        }
    }

    public void USECHECK()
    {
        if (getflg)
        {
            // Consumes one item. When the count reaches 0 the entry is removed, so later searches
            // no longer find it.
            GSD.C_INV_LIST_GL[index].COUNTv -= 1;
            if (GSD.C_INV_LIST_GL[index].COUNTv <= 0)
            {
                GSD.C_INV_LIST_GL.Remove(GSD.C_INV_LIST_GL[index]);
            }

            // Refreshes the consumables inventory view so the new count appears.
            GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV();
            GSD.ITEMUSECLIP_GL.acPlay();
        }
    }
}
