/*
 * Counts down two heal timers about once a second: each timer above 0 drops by one and shows the
 * seconds left, and at 0 its indicator shrinks to nothing and its flag clears.
 */
using UnityEngine;
using UnityEngine.UI;


public class HEAL_MANAGE : MonoBehaviour
{

		/// <summary>
		/// The first tick waits 5 seconds; later ticks use MaxTimes.
		/// </summary>
		float times = 5.0F;
		float MaxTimes = 0.995F;//⇠処理落ちを無くすために超高速処理にして誤差測定を無くす（訓練60秒＝60秒だったのが１か月周期で１秒足りなくなる要因）

	void FixedUpdate ()
	{
		times -= Time.deltaTime;
		if (times < 0) {
			times = MaxTimes;
			for (int i = 0; i < 2; i++) {
				if (GSD.HEAL_TIME [i] > 0) {
					GSD.HEAL_TIME [i]--;
					if (GSD.HEAL_TIME [i] <= 0) {
						GSD.HEAL_OBJ [i].localScale = new Vector2 (0, 0);//小さくする	
						GSD.HEAL_FLG [i] = false;
					} else {
						GSD.HEAL_OBJ [i].localScale = new Vector2 (1, 1);//元に戻す	
						GSD.HEAL_TEXT [i].text = GSD.HEAL_TIME [i] + " 秒";
						GSD.HEAL_FLG [i] = true;
					}
			
				}
		
			}
	
		}
	}

}
