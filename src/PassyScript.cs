/*
 * Handles the shop character's buttons: opening the daily sale, two explanation windows, closing
 * the sale and a random squash animation with sound when tapped.
 */
using UnityEngine;
using UnityEngine.UI;
public class PassyScript : MonoBehaviour {
    public void URIMONO_FUNC()
    {
        // The sale is refused when this day equals PLAYER_C.PL_D, which PL_DLOAD refreshes just
        // before the check, unless GSD.PS_FLG is set.
        int today =GSD.COGL.GetComponent<TimeManageScript>().DayGet();

        PLAYER_C.PL_DLOAD();
        if (today == PLAYER_C.PL_D&&!GSD.PS_FLG)
        {
            GSD.COGL_SCRIPT.IWindowShow("今日はもう売り切れのようだ。また明日以降に話しかけてみよう。", true);
        }
        else
        {
            GSD.SelectAudio.Play();
            GSD.PASSYURIMONO.SetActive(true);
            // The full-screen guard is scaled up only around PASSYSET(false) and hidden again
            // right after it returns.
            GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(1, 1);
            GSD.COGL_SCRIPT.PASSYSET(false);
            GameObject.Find("AllGuardWindow").transform.localScale = new Vector2(0, 0);
        }


    }

    public void PASSYTIPS()
    {
        GSD.SelectAudio.Play();
        GSD.COGL_SCRIPT.IWindowShow("解説しよう！\nパッシーとは、パッシー星から\nはるばる地球を侵略しにやってきたエリート宇宙生物なのだ！\nだが、地球の侵略には結構お金がかかることが判明したため、ここでぼったくり商品を売りつけるバイトをしているのである！\nこいつは基本的にアホなので物の価値が全然分かっていないが、それ故に激レアアイテムを勘違いして売ってる場合もあるぞ！",true);
    }

    public void PASSYINFO()
    {
        GSD.SelectAudio.Play();
        GSD.COGL_SCRIPT.IWindowShow("パッシーは超怠慢野郎なので、一度売り物を表示した後アプリを終了し再度立ち上げるとその日はもう見せてくれなくなる。一期一会というやつだ。買いたい物を提示してくる可能性を考えて、十分な素材を所持した状態で話かけるようにしよう。ただ注意点としては、稀に未実装のアイテムも商品として並べることがあるということだ。今後実装される可能性が高いので問題はないと思うが！", true);
    }

    public void URIMONO_CLOSE()
    {
         GSD.CanselAudio.Play();
         GSD.PASSYURIMONO.SetActive(false);
         
    }

    public void Pbound()
    {
        // The x punch falls between 0.1 and 1 and the y punch between 0.1 and 1.5, so each tap
        // bounces differently.
        float rx = UnityEngine.Random.Range(0.1f, 1f);
        float ry=UnityEngine.Random.Range(0.1f, 1.5f);
        iTween.PunchScale(this.gameObject, iTween.Hash("x", rx, "y",ry ,"delay", 0f, "time", 0.5F));
        GSD.PassyAudio.GetComponent<ClipPlayScript>().acPlay();
        
    }
}
