/*
 * Sets up and refreshes the trade screen's UI. STSET runs once: it briefly activates the trade,
 * pet and RENSEI windows so their children can be found, then caches label, button and "huta"
 * transforms. It also lays out the row lists, then hides the windows again. TradeWindowSet and
 * TRADE_MAT_SHOW_UPDATE later read those cached arrays, together with the static PLAYER_C counts,
 * so STSET must run before either of them. TRADE_MAT_SHOW_UPDATE_F touches only GSD's shared
 * labels and so has no such dependency.
 */
using UnityEngine;
using UnityEngine.UI;

using BigInteger = System.Numerics.BigInteger;

public class SET_TRADE_SCRIPT : MonoBehaviour
{
	#region 交換初期設定
	/// <summary>
	/// One buy button per TRITEM row, indexed by row number and filled by STSET.
	/// </summary>
	private Button[] TRADE_BUY_BTN_COLOR;		//交換するときに色付けする
	private Text[] TRADE_SOZAI1_TEXT;		//素材交換残り数表示用
	private Text[] TRADE_SOZAI2_TEXT;
	/// <summary>
	/// Number of TRITEM rows (TRITEM0 to TRITEM15); sizes the three per-row arrays and bounds the
	/// TRITEM layout loop.
	/// </summary>
	private int ITEMSIZE = 16;
	
	private Text[] TRADE_MAT_TEXT_LIST;		//所持マテリアル表示用
	private Text[] PET_MAT_TEXT_LIST;		//所持マテリアル表示用
	
	/// <summary>
	/// Row counts for the LTRITEM and OTRITEM lists, used only by the layout loops in STSET.
	/// </summary>
	private int LITEMSIZE = 11;			//交換
	private int OITEMSIZE = 1;			//交換
	
	/// <summary>
	/// Cached "huta" transforms, indexed by row number; only the indices assigned in STSET hold a
	/// value and every other slot stays null.
	/// </summary>
	private Transform[] TR_TR;			//交換　下
	private Transform[] LR_TR;			//交換アイテム分
	public void STSET(){ 			//ゲーム開始時に処理して下さい
		
		// GameObject.Find returns only active objects, so these windows are switched on before any
		// lookup and off again at the end of STSET; every Find in between depends on this.
		GSD.TRADEWND1.SetActive(true);
		GSD.TRADEWND2.SetActive(true);
		GSD.PETWND.SetActive(true);
		GSD.RENSEIWND1.SetActive(true);
		
		//ここから初期設定
		TRADE_SOZAI1_TEXT	=	new Text[ITEMSIZE];
		TRADE_SOZAI2_TEXT	=	new Text[ITEMSIZE];
		TRADE_BUY_BTN_COLOR	=	new Button[ITEMSIZE];
	
		// {0} is the row number and {1} is "01" or "02", picking the first or second material
		// count label of that row.
		string sozai1text_Name = "TRADEPANEL/ScrollView/Viewport/Content/TRITEM{0}/MATERIAL/IMG{1}/Count";
		string sozai1text_NAMEbuf = string.Empty;
		
		string tritem_buybtncolorName = "TRADEPANEL/ScrollView/Viewport/Content/TRITEM{0}/BuyBTN";
		string tritem_buybtncolor_NAMEbuf = string.Empty;
		
		for (int i=0; i<ITEMSIZE; i++){
			sozai1text_NAMEbuf	=	string.Format(sozai1text_Name,i.ToString(),"01");
			TRADE_SOZAI1_TEXT[i]	=	GameObject.Find (sozai1text_NAMEbuf).GetComponent<Text> ();
			sozai1text_NAMEbuf		=	string.Format(sozai1text_Name,i.ToString(),"02");
			TRADE_SOZAI2_TEXT[i]	=	GameObject.Find (sozai1text_NAMEbuf).GetComponent<Text> ();
			
			tritem_buybtncolor_NAMEbuf  = string.Format(tritem_buybtncolorName,i.ToString());
			TRADE_BUY_BTN_COLOR[i]	=	GameObject.Find (tritem_buybtncolor_NAMEbuf ).GetComponent<Button> ();
		}
		
		int TRCNT = 1;
		string TRITMNAME = "TRITEM";
		string TRITMNAMEBUF = string.Empty;
		
		float TRITMIDOUBUF = 94;
		float TRITMNUIOUBUF = 0;
		// Rows 1 to 15 are stacked 94 units apart below TRITEM0's current y, with x fixed at 8.
		// For example, if TRITEM0 sits at y = -50, TRITEM3 ends at -50 - 3*94 = -332.
		TRITMNUIOUBUF = GameObject.Find("TRITEM0").GetComponent<RectTransform>().anchoredPosition.y;
		for(int j=0;j<ITEMSIZE-1;j++){
			TRITMNAMEBUF = TRITMNAME+TRCNT.ToString();
			TRITMNUIOUBUF = TRITMNUIOUBUF - TRITMIDOUBUF;
			GameObject.Find (TRITMNAMEBUF).GetComponent<RectTransform>().anchoredPosition = new Vector2(8,TRITMNUIOUBUF);
			TRCNT = TRCNT +1;
		}
		
		TRCNT = 1;
		TRITMNAME = "LTRITEM";
		TRITMNAMEBUF = string.Empty;
		
		TRITMIDOUBUF = 94;
		TRITMNUIOUBUF = 0;
		// Same stacking for LTRITEM1 to LTRITEM10, measured from LTRITEM0.
		TRITMNUIOUBUF = GameObject.Find("LTRITEM0").GetComponent<RectTransform>().anchoredPosition.y;
		for(int j=0;j<LITEMSIZE-1;j++){
			TRITMNAMEBUF = TRITMNAME+TRCNT.ToString();
			TRITMNUIOUBUF = TRITMNUIOUBUF - TRITMIDOUBUF;
			GameObject.Find (TRITMNAMEBUF).GetComponent<RectTransform>().anchoredPosition = new Vector2(8,TRITMNUIOUBUF);
			TRCNT = TRCNT +1;
		}
		
		TRCNT = 1;
		TRITMNAME = "OTRITEM";
		TRITMNAMEBUF = string.Empty;
		
		TRITMIDOUBUF = 94;
		TRITMNUIOUBUF = 0;
		TRITMNUIOUBUF = GameObject.Find("OTRITEM0").GetComponent<RectTransform>().anchoredPosition.y;
		// With OITEMSIZE at 1 this loop body never runs, so only OTRITEM0 exists and it keeps its
		// position.
		for(int j=0;j<OITEMSIZE-1;j++){
			TRITMNAMEBUF = TRITMNAME+TRCNT.ToString();
			TRITMNUIOUBUF = TRITMNUIOUBUF - TRITMIDOUBUF;
			GameObject.Find (TRITMNAMEBUF).GetComponent<RectTransform>().anchoredPosition = new Vector2(8,TRITMNUIOUBUF);
			TRCNT = TRCNT +1;
		}
		

		
		//マテリアルTEXT設定
		TRADE_MAT_TEXT_LIST		=	new Text[8];
		TRADE_MAT_TEXT_LIST[0] 		= 	GameObject.Find ("MaterialGroups/Mat00/Text").GetComponent<Text> ();
		TRADE_MAT_TEXT_LIST[1] 		= 	GameObject.Find ("MaterialGroups/Mat01/Text").GetComponent<Text> ();
		TRADE_MAT_TEXT_LIST[2] 		= 	GameObject.Find ("MaterialGroups/Mat02/Text").GetComponent<Text> ();
		TRADE_MAT_TEXT_LIST[3] 		= 	GameObject.Find ("MaterialGroups/Mat03/Text").GetComponent<Text> ();
		TRADE_MAT_TEXT_LIST[4] 		= 	GameObject.Find ("MaterialGroups/Mat04/Text").GetComponent<Text> ();
		TRADE_MAT_TEXT_LIST[5] 		= 	GameObject.Find ("MaterialGroups/Mat05/Text").GetComponent<Text> ();
		TRADE_MAT_TEXT_LIST[6] 		= 	GameObject.Find ("MaterialGroups/Mat06/Text").GetComponent<Text> ();
		TRADE_MAT_TEXT_LIST[7] 		= 	GameObject.Find ("MaterialGroups/Mat07/Text").GetComponent<Text> ();
		
		//マテリアルTEXT設定 合成
		PET_MAT_TEXT_LIST		=	new Text[8];
		PET_MAT_TEXT_LIST[0] 		= 	GameObject.Find ("PMaterialGroups/Mat00/Text").GetComponent<Text> ();
		PET_MAT_TEXT_LIST[1] 		= 	GameObject.Find ("PMaterialGroups/Mat01/Text").GetComponent<Text> ();
		PET_MAT_TEXT_LIST[2] 		= 	GameObject.Find ("PMaterialGroups/Mat02/Text").GetComponent<Text> ();
		PET_MAT_TEXT_LIST[3] 		= 	GameObject.Find ("PMaterialGroups/Mat03/Text").GetComponent<Text> ();
		PET_MAT_TEXT_LIST[4] 		= 	GameObject.Find ("PMaterialGroups/Mat04/Text").GetComponent<Text> ();
		PET_MAT_TEXT_LIST[5] 		= 	GameObject.Find ("PMaterialGroups/Mat05/Text").GetComponent<Text> ();
		PET_MAT_TEXT_LIST[6] 		= 	GameObject.Find ("PMaterialGroups/Mat06/Text").GetComponent<Text> ();
		PET_MAT_TEXT_LIST[7] 		= 	GameObject.Find ("PMaterialGroups/Mat07/Text").GetComponent<Text> ();


		///////////////////////////////////////////////////////////////////////
		//開放に時間のかかる処理を設定する
		
		TR_TR		= new Transform[20];
		LR_TR		= new Transform[20];
		
		// The shared GSD.REN_TR array is replaced on each call, so any earlier references held
		// elsewhere go stale.
		GSD.REN_TR		= new Transform[20];
		
		TR_TR[5]	=	GameObject.Find("TRITEM5/huta").transform;
		TR_TR[6]	=	GameObject.Find("TRITEM6/huta").transform;
		
		TR_TR[7]	=	GameObject.Find("TRITEM7/huta").transform;
		TR_TR[8]	=	GameObject.Find("TRITEM8/huta").transform;
		
		TR_TR[9]	=	GameObject.Find("TRITEM9/huta").transform;
		TR_TR[10]	=	GameObject.Find("TRITEM10/huta").transform;
		TR_TR[11]	=	GameObject.Find("TRITEM11/huta").transform;
		
		TR_TR[12]	=	GameObject.Find("TRITEM12/huta").transform;
		LR_TR[1]	=	GameObject.Find("LTRITEM1/huta").transform;
		LR_TR[2]	=	GameObject.Find("LTRITEM2/huta").transform;
		
		TR_TR[13]	=	GameObject.Find("TRITEM13/huta").transform;
		TR_TR[14]	=	GameObject.Find("TRITEM14/huta").transform;

		TR_TR[15]	=	GameObject.Find("TRITEM15/huta").transform;
		LR_TR[3]	=	GameObject.Find("LTRITEM3/huta").transform;
	
		LR_TR[4]	=	GameObject.Find("LTRITEM4/huta").transform;
	
		LR_TR[5]	=	GameObject.Find("LTRITEM5/huta").transform;

		LR_TR[6]	=	GameObject.Find("LTRITEM6/huta").transform;

		LR_TR[7]	=	GameObject.Find("LTRITEM7/huta").transform;
	

		LR_TR[8]	=	GameObject.Find("LTRITEM8/huta").transform;
	
		LR_TR[9]	=	GameObject.Find("LTRITEM9/huta").transform;
		LR_TR[10]	=	GameObject.Find("LTRITEM10/huta").transform;
		
 
 
		//★合成
		GSD.REN_TR[2]	=	GameObject.Find("RENSEIOPENBTN2huta").transform;
		GSD.REN_TR[3]	=	GameObject.Find("RENSEIOPENBTN3huta").transform;
		GSD.REN_TR[4]	=	GameObject.Find("RENSEIOPENBTN4huta").transform;
		
		
		
		// Leaves the first trade tab visible and the other two hidden before the windows are
		// closed.
		GSD.TRADE_TAB_GL[0].SetActive(true);
		GSD.TRADE_TAB_GL[1].SetActive(false);
		GSD.TRADE_TAB_GL[2].SetActive(false);
		
		// Restores the hidden state; from here on, Find can no longer see children of these
		// windows.
		GSD.TRADEWND1.SetActive(false);
		GSD.TRADEWND2.SetActive(false);
		GSD.PETWND.SetActive(false);
		GSD.RENSEIWND1.SetActive(false);
	}
	#endregion
	
	
	//交換ウィンドウを開いたときの処理
	public void TradeWindowSet(){

		GameObject GOBUF = GameObject.Find ("TRADEWND2/TRADEPANEL/ScrollView/Viewport/Content");
		// Moves each of the three scroll contents so its world y is 0, which resets the scroll
		// before display while keeping x.
		GOBUF.GetComponent<RectTransform>().position = new Vector2(GOBUF.transform.position.x,0);
		 
		GOBUF = GameObject.Find ("TRADEWND2/TRADEPANEL/ScrollView2/Viewport/Content");
		GOBUF.GetComponent<RectTransform>().position = new Vector2(GOBUF.transform.position.x,0);
		 
		GOBUF = GameObject.Find ("TRADEWND2/TRADEPANEL/ScrollView3/Viewport/Content");
		GOBUF.GetComponent<RectTransform>().position = new Vector2(GOBUF.transform.position.x,0);
		 
		//マテリアル表示アップデート
		TRADE_MAT_TEXT_LIST[0].text = PLAYER_C.PL_GRASS.ToString();
		TRADE_MAT_TEXT_LIST[1].text = PLAYER_C.PL_WOOD.ToString();
		TRADE_MAT_TEXT_LIST[2].text = PLAYER_C.PL_CLOTH.ToString();
		TRADE_MAT_TEXT_LIST[3].text = PLAYER_C.PL_IRON.ToString();
		TRADE_MAT_TEXT_LIST[4].text = PLAYER_C.PL_STONE.ToString();
		TRADE_MAT_TEXT_LIST[5].text = PLAYER_C.PL_SOUL.ToString();
		TRADE_MAT_TEXT_LIST[6].text = PLAYER_C.PL_LEGACY.ToString();
		TRADE_MAT_TEXT_LIST[7].text = PLAYER_C.PL_ORBK.ToString(); 
		 
		//素材店状態適応
		
		float SCALEBUF = 0;
		if(PLAYER_C.SHOP_KOUKANLV>=2){
			TR_TR[5].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
			TR_TR[6].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
			TR_TR[7].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
			TR_TR[8].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
		}
		if(PLAYER_C.SHOP_KOUKANLV>=3){
			TR_TR[9].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
			TR_TR[10].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
			TR_TR[11].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
		}
		if(PLAYER_C.SHOP_KOUKANLV>=4){
			TR_TR[12].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
			LR_TR[1].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
			LR_TR[2].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
		}
		if(PLAYER_C.SHOP_KOUKANLV>=5){
			TR_TR[13].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
			TR_TR[14].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
		}
		if(PLAYER_C.SHOP_KOUKANLV>=6){
			TR_TR[15].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
			LR_TR[3].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
		}
		if(PLAYER_C.SHOP_KOUKANLV>=7){
			LR_TR[4].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
		}
			
		if(PLAYER_C.SHOP_KOUKANLV>=8){
			LR_TR[5].localScale	=	new Vector2(1,1);
		}
		if(PLAYER_C.SHOP_KOUKANLV>=9){
			LR_TR[6].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
		}
		if(PLAYER_C.SHOP_KOUKANLV>=10){
			LR_TR[7].localScale	=	new Vector2(1,1);
		}
		if(PLAYER_C.SHOP_KOUKANLV>=11){
			LR_TR[8].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
		}
		if(PLAYER_C.SHOP_KOUKANLV>=12){
			LR_TR[9].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
		
		}
		if(PLAYER_C.SHOP_KOUKANLV>=13){
			LR_TR[10].localScale	=	new Vector2(SCALEBUF,SCALEBUF);
		}
		
	}
	
    //素材だけアップデート
	public void TRADE_MAT_SHOW_UPDATE(){
        //★所持素材表示
        TRADE_MAT_TEXT_LIST[0].text = PLAYER_C.PL_GRASS.ToString();
        TRADE_MAT_TEXT_LIST[1].text = PLAYER_C.PL_WOOD.ToString();
        TRADE_MAT_TEXT_LIST[2].text = PLAYER_C.PL_CLOTH.ToString();
        TRADE_MAT_TEXT_LIST[3].text = PLAYER_C.PL_IRON.ToString();
        TRADE_MAT_TEXT_LIST[4].text = PLAYER_C.PL_STONE.ToString();
        TRADE_MAT_TEXT_LIST[5].text = PLAYER_C.PL_SOUL.ToString();
        TRADE_MAT_TEXT_LIST[6].text = PLAYER_C.PL_LEGACY.ToString();
        TRADE_MAT_TEXT_LIST[7].text = PLAYER_C.PL_ORBK.ToString();

        GSD.MATERIAL_TEXTGL[0].text = PLAYER_C.PL_GRASS.ToString();
        GSD.MATERIAL_TEXTGL[1].text = PLAYER_C.PL_WOOD.ToString();
        GSD.MATERIAL_TEXTGL[2].text = PLAYER_C.PL_CLOTH.ToString();
        GSD.MATERIAL_TEXTGL[3].text = PLAYER_C.PL_IRON.ToString();
        GSD.MATERIAL_TEXTGL[4].text = PLAYER_C.PL_STONE.ToString();
        GSD.MATERIAL_TEXTGL[5].text = PLAYER_C.PL_SOUL.ToString();
        GSD.MATERIAL_TEXTGL[6].text = PLAYER_C.PL_LEGACY.ToString();
        GSD.MATERIAL_TEXTGL[7].text = PLAYER_C.PL_ORBK.ToString();

	//ペットの合成の素材を調整
			PET_MAT_TEXT_LIST[0].text = PLAYER_C.PL_GRASS.ToString();
			PET_MAT_TEXT_LIST[1].text = PLAYER_C.PL_WOOD.ToString();
			PET_MAT_TEXT_LIST[2].text = PLAYER_C.PL_CLOTH.ToString();
			PET_MAT_TEXT_LIST[3].text = PLAYER_C.PL_IRON.ToString();
			PET_MAT_TEXT_LIST[4].text = PLAYER_C.PL_STONE.ToString();
			PET_MAT_TEXT_LIST[5].text = PLAYER_C.PL_SOUL.ToString();
			PET_MAT_TEXT_LIST[6].text = PLAYER_C.PL_LEGACY.ToString();
			PET_MAT_TEXT_LIST[7].text = PLAYER_C.PL_ORBK.ToString();
	}
	
	/// <summary>
	/// Updates only GSD.MATERIAL_TEXTGL, so it does not rely on STSET having run.
	/// </summary>
	public void TRADE_MAT_SHOW_UPDATE_F(){

        GSD.MATERIAL_TEXTGL[0].text = PLAYER_C.PL_GRASS.ToString();
        GSD.MATERIAL_TEXTGL[1].text = PLAYER_C.PL_WOOD.ToString();
        GSD.MATERIAL_TEXTGL[2].text = PLAYER_C.PL_CLOTH.ToString();
        GSD.MATERIAL_TEXTGL[3].text = PLAYER_C.PL_IRON.ToString();
        GSD.MATERIAL_TEXTGL[4].text = PLAYER_C.PL_STONE.ToString();
        GSD.MATERIAL_TEXTGL[5].text = PLAYER_C.PL_SOUL.ToString();
        GSD.MATERIAL_TEXTGL[6].text = PLAYER_C.PL_LEGACY.ToString();
        GSD.MATERIAL_TEXTGL[7].text = PLAYER_C.PL_ORBK.ToString();
        
        	
	}
}
