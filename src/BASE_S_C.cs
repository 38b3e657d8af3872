/*
 * Pairs a stat id with a value that starts at 1 and an extra amount that starts at 0.
 */
using UnityEngine;
using System; // DateTimeを使うのに必要
using System.Collections.Generic; // Listを使うのに必要
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class BASE_S_C
{

    public int SID;
    public int VALUE;
    public int ADDETCVALUE;

    public BASE_S_C(int sid)
    {
        this.SID = sid;
        this.VALUE = 1;
        this.ADDETCVALUE = 0;
    }

}
