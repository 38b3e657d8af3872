/*
 * Shares a screenshot through SocialConnector.Share, with a text chosen by twno from 0 to 4. The
 * screenshot gets a random file name under persistentDataPath, and the share waits 0.1 s after the
 * capture call. Any other twno shares an empty text.
 */
using UnityEngine;
using System.Collections;

public class TwitterPut : MonoBehaviour {
	public int twno =0;
	
	public void TwitterClick () {
		StartCoroutine(Shares());
	}
	IEnumerator Shares(){
		string Items = string.Empty;
		string pname= string.Empty;
		string lbuff= string.Empty;

		// The random number only keeps successive screenshot file names apart; Range(1, 2999999)
		// excludes 2999999.
		int rand = UnityEngine.Random.Range(1,2999999);
		lbuff = "sc" + rand.ToString() + ".jpg";
		pname = Application.persistentDataPath + "/" + lbuff;
		Application.CaptureScreenshot (lbuff);

		yield return new WaitForSeconds(0.1f);

		if(twno == 0)
		{
			Items  = "レガシーコストで結構頑張っている！ #レガシーコスト ";
		}
		if(twno == 1)
		{
			Items  = "ランキング #レガシーコスト ";
		}
		if(twno == 2)
		{
			Items  = "プレイ実績 #レガシーコスト ";
		}
		if(twno == 3)
		{
			Items  = "装備を獲得！ #レガシーコスト ";
		}
		if(twno == 4)
		{
			Items  = "装備一覧 #レガシーコスト ";
		}
		SocialConnector.Share(Items,GSD.APPURL,pname);
		
	}
}
