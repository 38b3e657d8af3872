/*
 * Handles the material tree window's buttons. They open and close the window, level up the tree
 * (PL_TIMEBER) by paying legacy stones from MATERIALTREE_TABLE, and convert accumulated material
 * points into materials.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class MaterialTreeScript : MonoBehaviour
{
	public void TreeClick()
	{
		GSD.MTWINDOW_GL.SetActive(true);
        GSD.COGL_SCRIPT.MATERIALTREE_LABEL_SET();
        // Flag slot 10 makes the info panel appear only on the first opening.
        if (GSD.FLG_LIST[10] == 0)
        {
            GSD.FLG_LIST[10] = 1;
            GSD.INFOLIST[10].SetActive(true);
        }
	}

	public void WindowClose()
    {
        GSD.CanselAudio.Play();
        GSD.MTWINDOW_GL.SetActive(false);
    }

    public void MTPLvUp()
    {
        // The table is indexed by the current level, and an entry of -1 marks the maximum level.
        if (GSD.MATERIALTREE_TABLE[PLAYER_C.PL_TIMEBER] != -1)
        {
            if ((int)PLAYER_C.PL_LEGACY >= GSD.MATERIALTREE_TABLE[PLAYER_C.PL_TIMEBER])
            {
                PLAYER_C.PL_LEGACY = PLAYER_C.PL_LEGACY - GSD.MATERIALTREE_TABLE[PLAYER_C.PL_TIMEBER];
                PLAYER_C.PL_TIMEBER += 1;
                PLAYER_C.PL_SML_SAVE();
                GSD.COGL_SCRIPT.MATERIALTREE_LABEL_SET();
                GSD.COGL_SCRIPT.InstantText("素材の樹レベルアップ！");
                GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();
                iTween.ShakePosition(GSD.CAM_GL, iTween.Hash("y", 0.065f, "x", 0.065f, "delay", 0, "time", 0.22f));
                GSD.COGL_SCRIPT.WOODOBJ_SET();
            }
            else
            {
                GSD.COGL_SCRIPT.InstantText("レガシーストーンが足りません。");
            }
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("素材の樹はこれ以上レベルアップできません。");
        }
    }

    public void POINT_EXCHANGE()
    {
        if ((int)PLAYER_C.PL_MATERIAL_POINT > 0)
        {
            // Points are capped at 100 and the tree level at 40 before MTPGET computes how many
            // materials to give.
            if ((int)PLAYER_C.PL_MATERIAL_POINT >= 100)
                PLAYER_C.PL_MATERIAL_POINT = 100;
            if ((int)PLAYER_C.PL_TIMEBER >= 40)
                PLAYER_C.PL_TIMEBER = 40;
            int val = GSD.COGL_SCRIPT.MTPGET();
            GSD.MATERIAL_ADD(val);

            // Points are reset to zero only after the materials have been granted, then saved.
            PLAYER_C.PL_MATERIAL_POINT = 0;
            PLAYER_C.PL_SAVE();
            GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
            GSD.LAC_GL.GetComponent<ClipPlayScript>().acPlay();
            GSD.COGL_SCRIPT.ETC_WINDOWSHOW("草・木・布・鉄・石・魂を\n" + val + "個獲得しました！");
            GSD.COGL_SCRIPT.MATERIALTREE_LABEL_SET();
        }
        else
        {
            GSD.COGL_SCRIPT.InstantText("エネルギーが足りません。");
        }
    }


}
