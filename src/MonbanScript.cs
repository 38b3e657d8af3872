/*
 * Button handler whose btnelem picks the response: 0 compares PL_GOLD with 5,000,000 and shows
 * either an information window or the missing amount, 1 shows an information window, and other
 * values only play the punch-scale animation.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class MonbanScript : MonoBehaviour
{
    public int btnelem;

    public void BtnPush()
    {
        iTween.PunchScale(this.gameObject, iTween.Hash("x", 0.2f, "y", 0.2f, "delay", 0f, "time", 0.3f));

        switch (btnelem)
        {
            case 0:
                if(PLAYER_C.PL_GOLD >= 5000000L)
                {
                    GSD.COGL_SCRIPT.IWindowShow("実はまだ未実装なのである。アップデートを待って欲しいと作者が言っている。", true);
                }
                else
                {
                    GSD.NotAudio.Play();
                    // w is negative when gold is short, and its negation is shown; e.g. 4,200,000
                    // G gives w = -800,000, displayed as 800000.
                    long w = PLAYER_C.PL_GOLD - 5000000;
                    GSD.COGL_SCRIPT.InstantText("あと" + (-1 * w) + "G足りません。");
                }
                break;
            case 1:
                GSD.COGL_SCRIPT.IWindowShow("無限のダンジョンとはその名の通り無限に階層があると言われているダンジョンだ。物凄くレアなお宝が眠っているらしいが、\nモンスターが恐ろしく強力なので誰も見たことがないのだ。", true);

                break;
            case 2:

                break;
            case 3:

                break;

        }


    }
}
