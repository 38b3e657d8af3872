/*
 * Loads and shows the online ranking and the player's own place, and posts the player's stats. The
 * three category buttons store 0, 1 or 2 in GSD.RANKBTN_ELEM and start both fetch coroutines on
 * the RankScript of the object behind GSD.COGL_SCRIPT. RANKGETIE rebuilds the ranking rows from a
 * reply split by '$', '#', '@' and ',', PRANKGETIE fills the player's own line, and RANKINSERTIE
 * sends a form whose reply is ignored.
 */
using UnityEngine;
using System.Collections;
using  System;
using UnityEngine.UI;

public class RankScript : MonoBehaviour {

   public void GOLDRANKBTNFUNC()
   {
       GSD.RANKBTN_ELEM = 0;
       // Both coroutines read RANKBTN_ELEM only after their waits of 0.4 s and 0.7 s, so a second
       // button pressed within that time decides what both fetch.
       GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKGET();
       GSD.COGL_SCRIPT.GetComponent<RankScript>().PRANKGET();
   }
   public void LVRANKBTNFUNC()
   {
       GSD.RANKBTN_ELEM = 1;
       GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKGET();
       GSD.COGL_SCRIPT.GetComponent<RankScript>().PRANKGET();
   }
    public void GENRANKBTNFUNC()
   {
       GSD.RANKBTN_ELEM = 2;
       GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKGET();
       GSD.COGL_SCRIPT.GetComponent<RankScript>().PRANKGET();
   }

   public void RANKGET()
   {
       StartCoroutine(RANKGETIE());
   }

   public IEnumerator RANKGETIE()
   {

       // The guard window is shown before the wait and hidden again on both the failure and the
       // success path.
       GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(1, 1);
       yield return new WaitForSeconds(0.4f);
       string URL = GSD.RANKGETURL + GSD.RANKBTN_ELEM;

       WWW www = new WWW(URL);
       yield return www;
       string[] Parray;
       string[] array_buff;
       string sbuff = www.text;
       // Any reply whose part before the first '$' lacks OK counts as a failed request; otherwise
       // the part after it holds the rows.
       string[] sbuff_temp = sbuff.Split('$');

       if (sbuff_temp[0].IndexOf("OK") == -1)
       {
           GSD.COGL_SCRIPT.InstantText("通信に失敗しました。");
           GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0, 0);
       }
       else
       {
           sbuff = sbuff_temp[1];
           Parray = sbuff.Split('#');
           int icount = 0;

           float inx = -1.3f; float iny = 3655f;
           float addpos = 143f;
           string pname = string.Empty;
           long lbuff = 0;
           string[] Darray;
           foreach (Transform child in GSD.RANKCONTENT_GL.transform)
           {
               GameObject.Destroy(child.gameObject);
           }

           // Length - 1 skips the piece after the last '#'; each row is fields@equipment, with the
           // fields split by ',' into name at 1, level at 2, gold at 3, seconds at 4 and
           // generation at 5.
           for (int i = 0; i < Parray.Length - 1; i++)
           {
               Darray = Parray[i].Split('@');
               array_buff = Darray[0].Split(',');
               GameObject ItemGO = Instantiate(GSD.RANKITEM_RESOURCE, new Vector2(0, 0), Quaternion.identity) as GameObject;

               if (ItemGO != null)
               {
                   ItemGO.transform.SetParent(GSD.RANKCONTENT_GL.transform);
                   ItemGO.transform.localScale = new Vector2(1, 1);
                   ItemGO.name = "RANKITEM" + icount;
                   // Rows step down 143 units from y 3655: the third row (icount 2) sits at 3369.
                   ItemGO.GetComponent<RectTransform>().anchoredPosition = new Vector2(inx, iny - (addpos * icount));
                   ItemGO.transform.FindChild("RSEDAI").GetComponent<Text>().text = array_buff[5] + " 世代目";
                   // Names of two characters or fewer are shown as error; longer ones go through
                   // EncryptScript.DecStr.
                   if (array_buff[1].Length > 2)
                   {
                       pname = EncryptScript.DecStr(array_buff[1]);
                   }
                   else
                   {
                       pname = "error";
                   }
                   ItemGO.transform.FindChild("RPLAYERNAME").GetComponent<Text>().text = pname + " Lv." + array_buff[2];
                   // A non-numeric gold or time field makes long.Parse throw, which ends the
                   // coroutine.
                   lbuff = long.Parse(array_buff[3]);
                   ItemGO.transform.FindChild("RPLAYERGOLD").GetComponent<Text>().text = lbuff.ToString("#,0");
                   // Negative gold gets one colour and zero or more another; the "#,0" format adds
                   // thousands separators.
                   if (lbuff < 0)
                   {
                       ItemGO.transform.FindChild("RPLAYERGOLD").GetComponent<Text>().color = GSD.ColorGet("#FF4C4CFF");
                   }
                   else
                   {
                       ItemGO.transform.FindChild("RPLAYERGOLD").GetComponent<Text>().color = GSD.ColorGet("#05A500FF");
                   }
                   long ptime = long.Parse(array_buff[4]);
                   // Seconds become hours, minutes and seconds: 3725 shows as 01 時間 02 分 05 秒.
                   ItemGO.transform.FindChild("RPLAYERTIME").GetComponent<Text>().text = string.Format("{0:00} 時間 {1:00} 分 {2:00} 秒", ((ptime / 60) / 60), ((ptime / 60) % 60), ptime % 60);
                   ItemGO.transform.FindChild("RankNo").GetComponent<Text>().text = (icount + 1).ToString();


                   // The detail button keeps the part after '@' and the decoded name for EQSHOW.
                   ItemGO.transform.FindChild("PlayerDetailBtn").GetComponent<RankEqDetailBtnScript>().ITEMSTRING = Darray[1];
                   ItemGO.transform.FindChild("PlayerDetailBtn").GetComponent<RankEqDetailBtnScript>().PNAMES = pname;
               }

               icount++;
           }
       }
       GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0, 0);
    }



   public void PRANKGET()
   {
       StartCoroutine(PRANKGETIE());
   }
   /// <summary>
   /// Fills in the player's own rank line; the reply is rank;total, and an NG, an HTML error or a
   /// reply without ';' (a failed request) yields an empty line.
   /// </summary>
   public IEnumerator PRANKGETIE()
   {  yield return new WaitForSeconds(0.7f);
       string URL = GSD.PRANKURL + PLAYER_C.PL_ID + "&elem=" + GSD.RANKBTN_ELEM;
       WWW www = new WWW(URL);
       yield return www;
       string retbuff = www.text;
       if (retbuff.IndexOf("NG") == -1)
       {
           string[] arrays = retbuff.Split(';');
           if (arrays[0].IndexOf("<br") > -1 || arrays.Length < 2)
           {
               GSD.RANKWND.transform.FindChild("RANKITEMGROUP/RankText").GetComponent<Text>().text = string.Empty;
           }
           else
           {

               // For a reply of 12;340 this shows 340 players and place 12.
               GSD.RANKWND.transform.FindChild("RANKITEMGROUP/RankText").GetComponent<Text>().text = "現在のあなたの順位は " + arrays[1] + " 人中 " + arrays[0] + " 位です。";
           }
       }
       else
       {
           GSD.RANKWND.transform.FindChild("RANKITEMGROUP/RankText").GetComponent<Text>().text = string.Empty;
       }
   }

   public void RANKINSERT()
   {
       // Sends nothing without a player ID or while GSD.RANKDEBUG is set.
       if (PLAYER_C.PL_ID != string.Empty && !GSD.RANKDEBUG)
       {
           StartCoroutine(RANKINSERTIE());
       }
   }
   public IEnumerator RANKINSERTIE()
   {
       string URL = GSD.RANKINSUPURL;
       string pno = PLAYER_C.PL_ID;
       string pname = PLAYER_C.PL_NAME_E;
       string inqno = (string)PLAYER_C.PL_ENQ;
       string plv = PLAYER_C.PL_LV.ToString();
       string pgold = PLAYER_C.PL_GOLD.ToString();
       // Generation is sent one-based: PL_RC 0 goes out as 1.
       string pgen = ((int)PLAYER_C.PL_RC + 1).ToString();
       string pmat = PLAYER_C.PL_MATERIAL.ToString();
       string plegacy = PLAYER_C.PL_LEGACY.ToString();
       string porb = PLAYER_C.PL_ORBK.ToString();
       string ptime = PLAYER_C.PL_TIME.ToString();
       string psb = PLAYER_C.PL_SYOUGOU.ToString();
       string ver = GSD.NOW_VER;

       string peq = GSD.COGL_SCRIPT.EQ_ALLSTRING_GET();

       WWWForm form = new WWWForm();
       form.AddField("pno", pno);
       form.AddField("pname", pname);
       form.AddField("inqno", inqno);
       form.AddField("plv", plv);
       form.AddField("pgold", pgold);
       form.AddField("pgen", pgen);
       form.AddField("pmat", pmat);
       form.AddField("plegacy", plegacy);
       form.AddField("porb", porb);
       form.AddField("ptime", ptime);
       form.AddField("psb", psb);
       form.AddField("ver", ver);
       form.AddField("peq", peq);
       WWW www = new WWW(URL, form);
       // The coroutine ends once the request finishes; the server reply is not read.
       yield return www;
   }

   /// <summary>
   /// TopMove and BottomMove keep x and set the content's local y to 0 or 7045.
   /// </summary>
   public void TopMove()
   {
       GSD.RANKCONTENT_GL.transform.localPosition = new Vector2(GSD.RANKCONTENT_GL.transform.localPosition.x, 0f);
   }

   public void BottomMove()
   {
       GSD.RANKCONTENT_GL.transform.localPosition = new Vector2(GSD.RANKCONTENT_GL.transform.localPosition.x, 7045f);
   }
}
