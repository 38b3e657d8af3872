/*
 * Handles a stage button click by storing its stage numbers in GSD globals and filling the stage
 * name, level range and field count labels from the matching stage list entry.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using BigInteger = System.Numerics.BigInteger;

public class STAGE_BTN_SCRIPT : MonoBehaviour
{
	/// <summary>
	/// One-based stage number; 99 selects the special list, indexed by STAGE_P_NO instead.
	/// </summary>
	public int STAGE_NO;
	public int STAGE_P_NO;
	/// <summary>
	/// Example: STAGE_NO 3 reads STAGE_LIST_GL[2]; STAGE_NO 99 with STAGE_P_NO 1 reads
	/// STAGE_SP_LIST_GL[0]. A STAGE_NO of 0 or less still sets the globals but changes no labels.
	/// </summary>
	public void StageBtnClick(){

		GSD.STAGE_NO_GL = STAGE_NO;
		GSD.STAGE_SP_NO_GL = STAGE_P_NO;
		
		//拡張
		int BA = GSD.STAGE_NO_GL-1;
		
		//ワールドBOSSの場合
		int BBA = GSD.STAGE_SP_NO_GL-1;
		
		if(BA>-1){
			///////////
			//タイトルとフィールド数
			if(GSD.STAGE_NO_GL==99){
				if( GSD.STAGE_SP_LIST_GL[BBA].S_CLEAR_FLG == 1 ){
					GSD.STAGENAME_TEXT.text = GSD.STAGE_SP_LIST_GL[BBA].S_NAME + "[クリア済み]";
				}else{
					GSD.STAGENAME_TEXT.text = GSD.STAGE_SP_LIST_GL[BBA].S_NAME;
				}
				// Special stages show only the minimum level after the separator.
				GSD.STAGELV_VALUE_TEXT.text = "適正レベル：" + GSD.STAGE_SP_LIST_GL[BBA].LV_MIN + " ～ ";
				GSD.STAGE_F_VALUE_TEXT.text = "フィールド：" + GSD.STAGE_SP_LIST_GL[BBA].FIELD_CNT;
				//フィールド数を変える
				GSD.FIELD_COUNTER_GL = GSD.STAGE_SP_LIST_GL[BBA].FIELD_CNT;
				
			}else{

				if( GSD.STAGE_LIST_GL[BA].S_CLEAR_FLG == 1 ){
					
					GSD.STAGENAME_TEXT.text = GSD.STAGE_LIST_GL[BA].S_NAME + "[クリア済み]";
				}else{
					GSD.STAGENAME_TEXT.text = GSD.STAGE_LIST_GL[BA].S_NAME;
				}

				GSD.STAGELV_VALUE_TEXT.text = "適正レベル：" + GSD.STAGE_LIST_GL[BA].LV_MIN + " ～ "+ GSD.STAGE_LIST_GL[BA].LV_MAX;
				GSD.STAGE_F_VALUE_TEXT.text = "フィールド：" + GSD.STAGE_LIST_GL[BA].FIELD_CNT;
				//フィールド数を変える
				GSD.FIELD_COUNTER_GL = GSD.STAGE_LIST_GL[BA].FIELD_CNT;
				
				
			}
			///////////
			
						
		}
		
	}


}
