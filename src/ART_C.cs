/*
 * Holds one artifact entry, all set by the constructor. ArtItemClickScript uses ART_OPNO to pick
 * an option sentence and multiplies ART_ADD by the artifact level.
 */
using System; // DateTimeを使うのに必要
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.Networking;

public class ART_C : MonoBehaviour {

    public int ART_ID;
    public string ART_NAME;
    public int ART_OPNO;
    public int ART_ADD;
    public GameObject ART_GO;

    public ART_C(int artid,string artname,int artno, int artadd, GameObject artgo)
    {
        this.ART_ID = artid;
        this.ART_NAME = artname;
        this.ART_OPNO = artno;
        this.ART_ADD = artadd;
        this.ART_GO = artgo;
    }

}
