/*
 * Shows the clicked artifact's name with its level and its option sentence. An artifact at level 0
 * or below clears both texts.
 */
using UnityEngine;
using System; // DateTimeを使うのに必要
using System.Collections.Generic; // Listを使うのに必要
using UnityEngine.SceneManagement;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine.Networking;
using UnityEngine.UI;

public class ArtItemClickScript : MonoBehaviour {
    public int ARTITEM_NO;
    

	public void artclick()
    {

        if (GSD.ARTIFACT_LIST[ARTITEM_NO] > 0)
        {
            int lvbuff = GSD.ARTIFACT_LIST[ARTITEM_NO];
            int opbuff = GSD.ARTIFACT_C_LIST[ARTITEM_NO].ART_OPNO; 
            // The shown value is the level times ART_ADD, placed into the option format string.
            // For example, level 3 with ART_ADD 5 inserts "15".
            string opsent = string.Format(GSD.OP_LIST_GL[opbuff], (lvbuff * GSD.ARTIFACT_C_LIST[ARTITEM_NO].ART_ADD).ToString());
            GSD.AITEM_N_TXT.text = GSD.ARTIFACT_C_LIST[ARTITEM_NO].ART_NAME + " Lv." + lvbuff.ToString();
            GSD.AITEM_D_TXT.text = opsent;
        }
        else
        {
            GSD.AITEM_N_TXT.text = string.Empty;
            GSD.AITEM_D_TXT.text = string.Empty;
        }


       

    }

}
