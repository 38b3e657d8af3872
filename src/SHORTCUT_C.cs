/*
 * Holds the icon image and the level or count text shown for a shortcut slot.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Numerics;
using UnityEngine.UI;

//ショートカットにセットされたときの表示用構造体
public class SHORTCUT_C : MonoBehaviour
{
	public Image ICON;
	public Text LV_COUNT_TXT;

	public SHORTCUT_C (Image img, Text txt)
	{
		ICON = img;
		LV_COUNT_TXT = txt;
	}

	public SHORTCUT_C ()
	{
	}
}
