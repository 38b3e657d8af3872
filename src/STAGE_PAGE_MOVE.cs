/*
 * Pages the stage list left and right. The page number is clamped to 1 to 3, and only that page's
 * transform in SPAGE_ARRAY stays at scale 1; index 0 is never touched.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using BigInteger = System.Numerics.BigInteger;

public class STAGE_PAGE_MOVE : MonoBehaviour
{
	public void PMOVE_R(){
		GSD.KeyInAudio.Play ();				//SEなります
		// At page 3, a right move increments to 4 and clamps back, so page 3 stays shown.
		GSD.SPAGE_NO_GL++;
			if(GSD.SPAGE_NO_GL>=4){
				GSD.SPAGE_NO_GL = 3;
		}
		
		//使っていない分はscale0
		for(int i=1;i<4;i++){
			if(i==GSD.SPAGE_NO_GL){
				GSD.SPAGE_ARRAY[i].localScale = new Vector2(1,1);
			}else{
				GSD.SPAGE_ARRAY[i].localScale = new Vector2(0,0);
			}
		}

		
	}
	
	public void PMOVE_L(){
		GSD.KeyInAudio.Play ();				//SEなります
		// At page 1, a left move drops to 0 and clamps back to 1.
		GSD.SPAGE_NO_GL--;
			if(GSD.SPAGE_NO_GL<=1){
				GSD.SPAGE_NO_GL = 1;
		}
		
		
		for(int i=1;i<4;i++){
			if(i==GSD.SPAGE_NO_GL){
				GSD.SPAGE_ARRAY[i].localScale = new Vector2(1,1);
			}else{
				GSD.SPAGE_ARRAY[i].localScale = new Vector2(0,0);
			}
		}
		
	}
	

	
}
