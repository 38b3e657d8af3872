/*
 * Handles a chest and the drop window it opens. ChestClick builds the window from the chest's
 * CHESTBUFF_C data, filling in the item name, effects, rarity styling and sell amounts, and hands
 * the same cbc reference to the window's OK and NG buttons. Those buttons carry this same script,
 * so OK adds the item as equipment while NG turns it into gold, materials and legacy through
 * Destroyobj. Either path then destroys the window, which is the button's parent. ChestClick must
 * run first, because the D_F_ amounts that Destroyobj pays out are filled only there.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using UnityEngine.UI;

//宝箱処理
//宝箱のスクリプト
//バフで沸いた宝箱をクリックすると効果ウィンドウが開き、"はい"で効果を適用
public class ChestScript : MonoBehaviour {


	public CHESTBUFF_C cbc;

	public void ChestClick(){
		//プレイヤー死亡フラグを無視
		if (GSD.DEAD_FLG) {
			return;
		}

		GSD.ChestOClip.GetComponent<ClipPlayScript>().acPlay();


		GameObject DHOBJ = Instantiate(GSD.DROP_W_GL, new Vector3(0,0,20), Quaternion.identity) as GameObject;
		if(DHOBJ != null){
			// A random suffix from 0 to 99998 keeps the names of several open windows mostly
			// distinct.
			DHOBJ.name = "DROPW" + UnityEngine.Random.Range(0,99999).ToString();
			ITEM_C ic = GSD.ITEMDIC[cbc.ITEM_ID];
			// A positive ITEM_PVALUE is appended as +N, so a value of 3 shows the name followed by
			// +3; zero or less shows the bare name.
			if (cbc.ITEM_PVALUE > 0) {
				DHOBJ.transform.FindChild ("D_itemname").GetComponent<Text> ().text = ic.ITEM_NAME + "+" + cbc.ITEM_PVALUE.ToString ();
			} else {
				DHOBJ.transform.FindChild ("D_itemname").GetComponent<Text> ().text = ic.ITEM_NAME;
			}
			DHOBJ.transform.FindChild("D_param").GetComponent<Text> ().text 
			= GSD.EQ_OPNGET(ic.ITEM_EQ_ELEM,ic.ITEM_VALUE.ToString());

			//固有効果
			string tempwestr = string.Format(GSD.OP_LIST_GL[ic.ITEM_UQ_OPNO],ic.ITEM_UQ_VALUE.ToString());	
			// For a negative value the plus signs are stripped, so a template holding + does not
			// show text like +-5.
			if (ic.ITEM_UQ_VALUE < 0) {
				tempwestr = tempwestr.Replace ("+","");
			}
			DHOBJ.transform.FindChild("D_opori").GetComponent<Text> ().text = "固有効果：" +tempwestr;

			DHOBJ.transform.FindChild("D_op1").GetComponent<Text> ().text = "効果1：" + string.Format(GSD.OP_LIST_GL[cbc.ITEM_OP1],cbc.ITEM_OP1_V.ToString());
			DHOBJ.transform.FindChild("D_op2").GetComponent<Text> ().text = "効果2：" + string.Format(GSD.OP_LIST_GL[cbc.ITEM_OP2],cbc.ITEM_OP2_V.ToString());
			DHOBJ.transform.FindChild("D_op3").GetComponent<Text> ().text = "効果3：" + string.Format(GSD.OP_LIST_GL[cbc.ITEM_OP3],cbc.ITEM_OP3_V.ToString());

			// The star count comes from the item table's rarity, while the name colour and price
			// multiplier below use the chest's own ITEM_RARE.
			for (int i = 0; i < ic.ITEM_RARE; i++) {
				GameObject.Find ("D_GoldStarOBJ/SFLGMENT" + i.ToString ()).transform.localScale = new Vector2 (1, 1);
			}

			DHOBJ.transform.FindChild("g_img").GetComponent<Image>().sprite = GSD.ITEMICONDIC[cbc.ITEM_ID].ICON_IMG.sprite;


			float tempmulti = 1.0f;
			//レアリティにより名前の色と素材を変更
			switch (cbc.ITEM_RARE) {
			case 0:
				DHOBJ.transform.FindChild("D_itemname").GetComponent<Text> ().color = new Color(0.2f,0.2f,0.2f);
				DHOBJ.transform.FindChild("D_itemname").GetComponent<Animator>().enabled = (false);
				DHOBJ.transform.FindChild("D_elemimg").GetComponent<Image>().sprite = GSD.NULLSP;
				tempmulti = 1.0f;
				break;
			case 1:
				DHOBJ.transform.FindChild("D_itemname").GetComponent<Text> ().color = new Color(0.25f,0.2f,1f);
				DHOBJ.transform.FindChild("D_elemimg").GetComponent<Image>().sprite = GSD.RARESP;
				tempmulti = 1.5f;
				break;
			case 2:
				DHOBJ.transform.FindChild("D_itemname").GetComponent<Text> ().color = new Color(0.8f,0.3f,0.3f);
				DHOBJ.transform.FindChild("D_elemimg").GetComponent<Image>().sprite = GSD.LEGESP;
				tempmulti = 2f;
				break;
			}
			DHOBJ.transform.SetParent (GSD.CHESTWGROUP_GL.transform);
			DHOBJ.transform.position =new Vector2(Screen.width/2,Screen.height/2 + 5f);

			DHOBJ.transform.localScale = new Vector2(1,1);//ドロップウィンドウのスケール設定
		
			iTween.PunchScale(DHOBJ,iTween.Hash("x",0.2f,"y",0.2f,"delay",0.05f,"time",0.22f));

			// Example: ITEM_SELL 100 at rarity 1 gives 100 × 1.5 = 150 gold.
			long ghs = Mathf.FloorToInt(ic.ITEM_SELL*tempmulti);//売却値取得
			DHOBJ.transform.FindChild("D_SELLOBJ/D_MatGC").GetComponent<Text>().text = " " + ghs.ToString();
			int gos = Mathf.FloorToInt(ghs / GSD.SOZAI_W);
			DHOBJ.transform.FindChild("D_SELLOBJ/D_MatC").GetComponent<Text>().text =" x " + gos.ToString();
			// The second material count adds a third of ITEM_PVALUE, floored, so a +7 item adds 2.
			int gos1 = Mathf.FloorToInt(gos / GSD.SOZAI_W2) + Mathf.FloorToInt(cbc.ITEM_PVALUE/3);//伝説の結晶変化
			// For rarity 1 or above, a result of zero or below is raised to 2.
			if(cbc.ITEM_RARE >= 1 && gos1 <= 0){
				gos1 = 2;
			}
			DHOBJ.transform.FindChild("D_SELLOBJ/D_MatC2").GetComponent<Text>().text = " x " + gos1.ToString();
			// These totals are kept on cbc so that Destroyobj later pays exactly what the window
			// showed.
			cbc.D_F_GOLD= ghs;
			cbc.D_F_MAT= gos;
			cbc.D_F_LEGACY= gos1;
			cbc.D_F_MATELEM = ic.ITEM_EQ_ELEM;
			// Slot 8 of MAT_IMGLIST is a shared image whose sprite is overwritten with the
			// element's material; elements outside 0 to 5 leave its previous sprite in place.
			Image img2 = GSD.MAT_IMGLIST[8];
			switch (ic.ITEM_EQ_ELEM) {
			case 0:
				img2.sprite = GSD.MAT_IMGLIST[3].sprite;//鉄
				break;
			case 1:
				img2.sprite = GSD.MAT_IMGLIST[4].sprite;//石
				break;
			case 2:
				img2.sprite = GSD.MAT_IMGLIST[1].sprite;//木
				break;
			case 3:
				img2.sprite = GSD.MAT_IMGLIST[0].sprite;//草
				break;
			case 4:
				img2.sprite = GSD.MAT_IMGLIST[2].sprite;//布
				break;
			case 5:
				img2.sprite = GSD.MAT_IMGLIST[5].sprite;//魂
				break;
			default:
				break;
			}
			DHOBJ.transform.FindChild("D_SELLOBJ/D_MatI").GetComponent<Image>().sprite = img2.sprite;
			// Both buttons get the same cbc reference, which is how OK and NG know what this
			// window offers.
			DHOBJ.transform.FindChild("D_okBTN").GetComponent<ChestScript>().cbc = cbc;
			DHOBJ.transform.FindChild("D_ngBTN").GetComponent<ChestScript>().cbc = cbc;
		}
		// Only an object whose name contains CHEST is destroyed; any other clicked object stays.
		if(this.gameObject.name.IndexOf("CHEST") > -1){
			UnityEngine.Object.Destroy(this.gameObject);//宝箱を破棄
		}


	}

	public void OK(){
		// If the inventory check fails, nothing happens and the window stays open for another
		// choice.
		if (GSD.ITEM_INV_CHECK (1, GSD.ITEMDIC [cbc.ITEM_ID].ITEM_EQ_ELEM)) {
			PLAYER_C.PL_EQGET_COUNTER++;//入手数カウント上昇
			GSD.ITEM_EQ_INV_ADD (cbc.ITEM_ID, cbc.ITEM_PVALUE, cbc.ITEM_OP1, cbc.ITEM_OP1_V, cbc.ITEM_OP2, cbc.ITEM_OP2_V, cbc.ITEM_OP3, cbc.ITEM_OP3_V,cbc.ITEM_RARE,false,false,0,0);
			GSD.EqetClip.GetComponent<ClipPlayScript>().acPlay();
			// The button sits inside the drop window, so destroying its parent closes the whole
			// window.
			UnityEngine.Object.Destroy (this.gameObject.transform.parent.gameObject);
		}
	}

	public void NG(){

		Destroyobj ();
	}
	/// <summary>
	/// Pays out the D_F_ amounts stored by ChestClick: gold and legacy go to both the current and
	/// lifetime totals, and the material count goes to the general total and to the element's own
	/// stock.
	/// </summary>
	public void Destroyobj (){
		PLAYER_C.PL_GOLD = (long)PLAYER_C.PL_GOLD + cbc.D_F_GOLD;
		PLAYER_C.PL_GOLD_ALL = (long)PLAYER_C.PL_GOLD_ALL + cbc.D_F_GOLD;
		PLAYER_C.PL_MATERIAL = (long)PLAYER_C.PL_MATERIAL + cbc.D_F_MAT;
		PLAYER_C.PL_LEGACY = (int)PLAYER_C.PL_LEGACY + cbc.D_F_LEGACY;
		PLAYER_C.PL_LEGACY_ALL = (int)PLAYER_C.PL_LEGACY_ALL + cbc.D_F_LEGACY;
		// Elements outside 0 to 5 add to the general material total only.
		switch (cbc.D_F_MATELEM) {
		case 0:
			PLAYER_C.PL_IRON = (int)PLAYER_C.PL_IRON + cbc.D_F_MAT;
			break;
		case 1:
			PLAYER_C.PL_STONE = (int)PLAYER_C.PL_STONE + cbc.D_F_MAT;
			break;
		case 2:
			PLAYER_C.PL_WOOD = (int)PLAYER_C.PL_WOOD + cbc.D_F_MAT;
			break;
		case 3:
			PLAYER_C.PL_GRASS = (int)PLAYER_C.PL_GRASS + cbc.D_F_MAT;
			break;
		case 4:
			PLAYER_C.PL_CLOTH = (int)PLAYER_C.PL_CLOTH + cbc.D_F_MAT;
			break;
		case 5:
			PLAYER_C.PL_SOUL = (int)PLAYER_C.PL_SOUL + cbc.D_F_MAT;
			break;
		default:
			break;
		}
		GSD.EqetClip.GetComponent<ClipPlayScript>().acPlay();
		PLAYER_C.PL_EQGET_COUNTER++;

		// The trade display is refreshed and the player saved before the window is destroyed.
		GSD.COGL.GetComponent<SET_TRADE_SCRIPT>().TRADE_MAT_SHOW_UPDATE();
		PLAYER_C.PL_SAVE ();


		UnityEngine.Object.Destroy (this.gameObject.transform.parent.gameObject);
	}

}
