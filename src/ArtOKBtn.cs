/*
 * Recalculates equipment option status through GSD.GET_EQOP_STATUS, then destroys this button's
 * parent object.
 */
using UnityEngine;
using System; // DateTimeを使うのに必要
using System.Collections.Generic; // Listを使うのに必要
using UnityEngine.SceneManagement;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.Networking;
using UnityEngine.UI;

public class ArtOKBtn : MonoBehaviour {


    public void ART_WINDOWCLOSE()
    {
        GSD.GET_EQOP_STATUS();
        Destroy(this.gameObject.transform.parent.gameObject);
    }
}
