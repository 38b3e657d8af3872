/*
 * Assigns the currently selected inventory item to one of four item shortcut slots, chosen by
 * scno. It writes the item's name to that slot's label and stores its ID in GSD.SHORTCUT_ARRAY,
 * then saves through SC.ShortCutSave on every call.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class ShortCutSetScript : MonoBehaviour
{
    String ids = "";
    public int scno;

    public void SetShortCut()
    {
        bool okflg = false;
        // GSD.INVNO_GL indexes the inventory list to get the selected item, and its name is looked
        // up by ID in GSD.ITEMDIC.
        ids = GSD.C_INV_LIST_GL[GSD.INVNO_GL].ID;
        ITEM_C iv = GSD.ITEMDIC[ids];
        switch (scno)
        {
            case 0:
                GameObject.Find("ShortcutText01").GetComponent<Text>().text = iv.ITEM_NAME;
                okflg = true;
                break;

            case 1:
                GameObject.Find("ShortcutText02").GetComponent<Text>().text = iv.ITEM_NAME;
                okflg = true;
                break;

            case 2:
                GameObject.Find("ShortcutText03").GetComponent<Text>().text = iv.ITEM_NAME;
                okflg = true;
                break;

            case 3:
                GameObject.Find("ShortcutText04").GetComponent<Text>().text = iv.ITEM_NAME;
                okflg = true;
                break;

            default:
                break;
        }

        // Only scno values 0 through 3 store the ID and play the sound. Other values leave the
        // array unchanged but still save.
        if (okflg)
        {
            GSD.SHORTCUT_ARRAY[scno] = GSD.C_INV_LIST_GL[GSD.INVNO_GL].ID;
            GSD.kirikaeAudio.Play();
        }

        SC.ShortCutSave();

    }
}
