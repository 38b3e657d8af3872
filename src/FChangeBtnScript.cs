/*
 * Switches the home screen to area fNO: hides every GSD.HOME_LIST entry and all four field button
 * groups, then shows entry fNO-1, sets MAP_ELEM to fNO and, except for area 3, shows one button
 * group. fNO is set per button and must lie between 1 and HOME_LIST.Count.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class FChangeBtnScript : MonoBehaviour
{
    public int fNO = 1;

    public void fchangefunc()
    {
        GSD.KeyInAudio.Play();
        // The stage button is reset to white here; cases 2 and 4 dim it to grey.
        GameObject.Find("STAGEBTN").GetComponent<Image>().color = new Color(1f, 1f, 1f);
        for (int i=0;i< GSD.HOME_LIST.Count;i++)
        {
            GSD.HOME_LIST[i].SetActive(false);
        }
        GSD.HOME_LIST[fNO-1].SetActive(true);
        GSD.FIELDBTN_GL.SetActive(false);
        GSD.FIELDBTN2F_GL.SetActive(false);
        GSD.FIELDBTNB1F_GL.SetActive(false);
        GSD.FIELDOTHERBTN_GL.SetActive(false);
        switch (fNO)
        {
            case 1:
                //フィールド地、ファウンダー
                GSD.FIELDBTN_GL.SetActive(true);
                GSD.MAP_ELEM = 1;
                break;
            case 2:
                //フィールド火、自宅、CashShop
                GSD.FIELDBTN2F_GL.SetActive(true);
                GSD.MAP_ELEM = 2;
                GameObject.Find("STAGEBTN").GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
                // SHOPOBJ is visible only when PL_GAMES_COUNTER exceeds 1; zero scale hides it.
                if (PLAYER_C.PL_GAMES_COUNTER > 1)
                {
                    GameObject.Find("SHOPOBJ").transform.localScale = new Vector2(1f, 1f);
                }
                else
                {
                    GameObject.Find("SHOPOBJ").transform.localScale = new Vector2(0f, 0f);
                }
                break;
            case 3:
                //素材収穫
                if (GSD.NOW_TIME >= 600)
                {
                    if (GSD.NOW_TIME > 60000)
                    {
                        GSD.NOW_TIME = 60000;
                    }
                    int ibuff = GSD.NOW_TIME / 600;
                    GSD.NOW_TIME -= 600 * ibuff;
                    PLAYER_C.PL_MATERIAL_POINT += ibuff;
                }
                GSD.MAP_ELEM = 3;
                GSD.COGL_SCRIPT.WOODOBJ_SET();
                break;
            case 4:
                //フィールド闇
                GSD.FIELDOTHERBTN_GL.SetActive(true);
                GSD.MAP_ELEM = 4;
                GameObject.Find("STAGEBTN").GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
                break;
        }

    }
  
}
