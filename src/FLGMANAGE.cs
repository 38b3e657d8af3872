/*
 * Sets one GSD.FLG_LIST entry and saves the flag list at once.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public static class FLGMANAGE
{
    public static void FLG_SET(int flgno,int value)
    {
        GSD.FLG_LIST[flgno] = value;
        PLAYER_C.FLG_SAVE();
    }
}
