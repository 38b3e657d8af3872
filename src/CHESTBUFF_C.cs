/*
 * Holds one chest's contents in named fields: an item id with its rarity, plus value, count and
 * three option id/value pairs. It also holds gold, material, legacy and material-element amounts.
 */
using UnityEngine;
using System; // DateTimeを使うのに必要
using System.Collections.Generic; // Listを使うのに必要
using UnityEngine.SceneManagement;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.Networking;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class CHESTBUFF_C : MonoBehaviour {

    public string ITEM_ID;
    public int ITEM_RARE;
    public int ITEM_ELEM;
    public int ITEM_PVALUE;
    public int ITEM_COUNT;
    public int ITEM_OP1, ITEM_OP2, ITEM_OP3;
    public int ITEM_OP1_V, ITEM_OP2_V, ITEM_OP3_V;
    public long D_F_GOLD;
    public int D_F_MAT, D_F_LEGACY, D_F_MATELEM;

    /// <summary>
    /// Sets every field to zero or empty. ITEM_ELEM is not listed, but as an int field it already
    /// starts at 0.
    /// </summary>
    public CHESTBUFF_C()
    {
        this.ITEM_ID = string.Empty;
        this.ITEM_RARE = 0;
        this.ITEM_PVALUE = 0;
        this.ITEM_COUNT = 0;
        this.ITEM_OP1 = 0;
        this.ITEM_OP2 = 0;
        this.ITEM_OP3 = 0;
        this.D_F_GOLD = 0;
        this.D_F_MAT = 0;
        this.D_F_LEGACY = 0;
        this.D_F_MATELEM = 0;
        this.ITEM_OP1_V = 0;
        this.ITEM_OP2_V = 0;
        this.ITEM_OP3_V = 0;
}
    
}
