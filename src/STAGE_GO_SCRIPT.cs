/*
 * Starts the selected stage and builds its field. SGo proceeds only when a stage name label is
 * filled, as StageBtnClick does, and then runs LoadingStage as a coroutine. LoadingStage shows a
 * guard window, clears the previous mobs and chests and prepares mob and drop lists. After a 0.1
 * second wait it starts the stage, switches from the stage window to the field GUI, places the
 * equipped pets and syncs the auto-get toggle. TownBackWNDON separately opens the return-to-town
 * window under the same guard.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using BigInteger = System.Numerics.BigInteger;



public class STAGE_GO_SCRIPT : MonoBehaviour
{
	public void SGo(){
		
		// An empty name means no stage has been chosen, so nothing starts.
		if(GSD.STAGENAME_TEXT.text != string.Empty){
			GSD.STAGE_SPRITE_SET();
        base.StartCoroutine(this.LoadingStage());
		
		}
		

	}
	
	public IEnumerator LoadingStage(){
	    //ガード開始
	GameObject.Find ("AllGuardWindow").transform.localScale = new Vector2(1,1);
	 
	
	
		// モブを一掃
		foreach (Transform trans in GSD.MOB_GROUP.gameObject.transform) {
			Destroy (trans.gameObject);
		}
		

		// 宝箱を一掃
		foreach (Transform trans in GSD.CHESTGROUP_GL.gameObject.transform) {
			Destroy (trans.gameObject);
		}
		
	
	
		
		
		
		GSD.MOBLIST_SET (); // モブ用意
		GSD.DROPLIST_SET (); // ドロップリスト用意
		
		// ゲージを非表示
		GSD.GAGE_SHOW (0);

		//★ステージ開始のタイミングを調整（モブ出現がぬるぬる出るため）
		//ステージに着いたら、0.1秒待機
		yield return new WaitForSeconds (0.1f);

        GSD.STAGE_ON ();
        
        
        
		
        GSD.STAGEWND.SetActive(false);
        
        //ガード終了
        GameObject.Find ("AllGuardWindow").transform.localScale = new Vector2(0,0);
		GSD.FIELD_GUI.SetActive (true);
	
		// Special stage 1 gets STAGE_FLG_GL 0; every other stage gets 1 plus a name popup read
		// with the same one-based indexing as StageBtnClick.
		if(GSD.STAGE_NO_GL==99 && GSD.STAGE_SP_NO_GL ==1){
			GSD.STAGE_FLG_GL = 0;			//ステージギミック発生
		}else{
			GSD.STAGE_FLG_GL = 1;
			
			if(GSD.STAGE_NO_GL!=99){
				GSD.COGL_SCRIPT.LABEL_POPUP(GSD.STAGE_LIST_GL[GSD.STAGE_NO_GL-1].S_NAME);	
			}else{
				GSD.COGL_SCRIPT.LABEL_POPUP(GSD.STAGE_SP_LIST_GL[GSD.STAGE_SP_NO_GL-1].S_NAME);	
			}
			
		}

		
		
		
		
		
		GSD.P_2.transform.localScale = new Vector2(1,1);
		// Empties all four pet slots before new pets are placed.
		for(int j=0;j<4;j++){
            foreach (Transform trans in GSD.FIELD_PET_LIST[j].transform)
            {
                GameObject.Destroy(trans.gameObject);
            }
		}

		GSD.GET_EQOP_STATUS();	//オプ
		GSD.FALLSELLBTNTR.localScale	=	new Vector2(1,1);
		
		//ペット処理
		bool petflg = false;
		PET_INV_C picBUF=new PET_INV_C();
		int Pcounter = 0;
		int ODORDERBUF = 0;
        // Pets with PET_SET_FLG 1 fill slots in inventory order. Pcounter advances even when
        // Instantiate yields null, leaving that slot empty.
        for (int i = 0; i < GSD.PET_INV_GL.Count; i++)
        {
            picBUF = GSD.PET_INV_GL[i];
            if (picBUF.PET_SET_FLG == 1)
            {
                petflg = true;
                GameObject MBUFF = Instantiate(GSD.PETDIC[picBUF.PETID].PET_RESOURCE, new Vector3(0, 0, 20), Quaternion.identity) as GameObject;
                if (MBUFF != null)
                {

                    MBUFF.name = "PETOBJECT" + Pcounter;
                    MBUFF.transform.SetParent(GSD.FIELD_PET_LIST[Pcounter].transform);
                    MBUFF.transform.position = GSD.FIELD_PET_LIST[Pcounter].transform.position;
                    // Slots 0 to 3 get sorting orders 150, 152, 151 and 153, so slot 2 draws
                    // beneath slot 1.
                    switch (Pcounter)
                    {
                        case 0:
                            ODORDERBUF = 150;
                            break;
                        case 1:
                            ODORDERBUF = 152;
                            break;
                        case 2:
                            ODORDERBUF = 151;
                            break;
                        case 3:
                            ODORDERBUF = 153;
                            break;
                    }
                    MBUFF.transform.Find("mobimg").GetComponent<SpriteRenderer>().sortingOrder = ODORDERBUF;
                    MBUFF.transform.localScale = new Vector2(GSD.PETDIC[picBUF.PETID].PET_SIZE, GSD.PETDIC[picBUF.PETID].PET_SIZE);
                }


                Pcounter++;
            }
        }

		
		//自動獲得ペットがいる場合
		GSD.EQAUTOGET_SPACE.SetActive(true);
		// The grey button marks the current setting: with auto-get on, EAON is grey and EAOFF
		// white. Without any placed pet, the setting is forced off.
		if(petflg==true){
			if(PLAYER_C.PL_EQAUTO_GET==1){
				//ON
				GSD.EQAUTOGET_SPACE.transform.Find("EAON").GetComponent<Image>().color = GSD.ColorGet("#8A8A8AFF");
				
				GSD.EQAUTOGET_SPACE.transform.Find("EAOFF").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
				
			}else{
				//OFF
				GSD.EQAUTOGET_SPACE.transform.Find("EAON").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
				
				GSD.EQAUTOGET_SPACE.transform.Find("EAOFF").GetComponent<Image>().color = GSD.ColorGet("#8A8A8AFF");
			}
		}else{
			
			//OFFにしてしまう
			PLAYER_C.PL_EQAUTO_GET = 0;
			GSD.EQAUTOGET_SPACE.transform.Find("EAON").GetComponent<Image>().color = GSD.ColorGet("#FFFFFFFF");
			GSD.EQAUTOGET_SPACE.transform.Find("EAOFF").GetComponent<Image>().color = GSD.ColorGet("#8A8A8AFF");
			
		}
		
		

		GSD.FIELD_WAKU_OFF();
	}
	
	/// <summary>
	/// Plays the key sound, opens the return-to-town window and shows the guard window over the
	/// screen.
	/// </summary>
	public void TownBackWNDON(){
		GSD.KeyInAudio.Play ();					//SEなります
		GSD.TownBackWND.SetActive(true);
		GameObject.Find ("AllGuardWindow").transform.localScale = new Vector2(1,1);
	}
	
	
}
