/*
 * Handles clicks on the info panels held in GSD.INFOLIST. Closing a panel can open the next panel,
 * grant rewards or add a pet, and then saves flags and hides the panel. Two refusal handlers work
 * in sequence: the first swaps the refuse button for IFNGBTN2 and shakes the camera, and the
 * second answers each later press with a message chosen by the shared counter GSD.INFOTYABAN.
 */
using UnityEngine;

public class infoScript : MonoBehaviour {
    /// <summary>
    /// Index of this panel in GSD.INFOLIST; it chooses the close action and which panel INFOCLOSE
    /// hides.
    /// </summary>
    public int INFONO;
    public void INFOCLOSE() {
        GSD.HealAudio.GetComponent<ClipPlayScript>().acPlay();
        // Cases 0 and 1 chain the panels: closing panel 0 opens panel 1, and closing panel 1 opens
        // panel 2. Empty or unlisted cases only save flags and hide the panel.
        switch (INFONO) {
            case 0:
                GSD.INFOLIST[1].SetActive(true);
                break;
            case 1:
                GSD.INFOLIST[2].SetActive(true);
                break;
            case 2:
                // Sets flag 0 here; the flag list is written to storage by FLG_SAVE after the
                // switch.
                GSD.FLG_LIST[0] = 1;
                GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKINSERT();
                PLAYER_C.PL_NAMESAVE();
                GSD.COGL_SCRIPT.IWindowShow("以下のアイテムを獲得しました\n■ さびまくった剣 x 1\n■ ぼろ雑巾のような服 x 1"
+ "\n■ 穴だらけの帽子 x 1"
+ "\n■ ミニポーション x 30"
+ "\n■ ミニテクニカルポーション x 30"
+ "\n■ 借金10億120ゴールド"
,true);
                break;
            case 3:
                break;
            case 4:
                break;
            case 5:
                break;
            case 6:
                // Appends one pet entry, rebuilds the pet objects from the list, and then saves
                // the pet inventory.
                GSD.PET_INV_GL.Add(new PET_INV_C(0, 1, 3, 10, 0, 0, 0));
                GSD.COGL_SCRIPT.PETOBJ_INSTANTIATE();
                PLAYER_C.PET_INVSAVE();
                break;
            case 7:
                break;
            case 8:
                break;
            case 9:
                break;
            case 10:
                break;
            case 11:
                break;
            case 12:
                break;
            case 13:
                break;
            case 14:
                break;
            case 15:
                break;
        }
        // Runs for every INFONO, so any flag set above is saved before panel INFONO is
        // deactivated.
        PLAYER_C.FLG_SAVE();
        GSD.INFOLIST[INFONO].SetActive(false);
    }
    public void OSSANGUARD(){
        // Hides this refuse button by scaling it to zero and reveals its sibling IFNGBTN2 in the
        // same place.
        gameObject.transform.localScale = new Vector2(0, 0);
        gameObject.transform.parent.gameObject.transform.FindChild("IFNGBTN2").transform.localScale = new Vector2(1,1);
        // Shakes the camera by 0.072 on x and y for 0.3 seconds, with no delay.
        iTween.ShakePosition(GSD.CAM_GL, iTween.Hash("y", (float)0.072, "x", (float)0.072, "delay", 0, "time", (float)0.3));
        GSD.garasuAudio.GetComponent<ClipPlayScript>().acPlay();
        GSD.COGL_SCRIPT.IWindowShow("偶然にもエクスカリバーらしきものが拒否ボタンに刺さってしまった！",true);
    }
    public void OSSANGUARD2() {
        // Shows the message for the current press count. Case 0 also reveals the sibling IFOKIMG.
        switch (GSD.INFOTYABAN) {
            case 0:
                GSD.COGL_SCRIPT.IWindowShow("エクスカリバーが刺さってしまったのならもう仕方ない！\nこれは快く引き受けるべきではないだろうか？",true);
                gameObject.transform.parent.gameObject.transform.FindChild("IFOKIMG").transform.localScale = new Vector2(1, 1);
                break;
            case 1:
                GSD.COGL_SCRIPT.IWindowShow("エクスカリバーはグソクムシのごとく微動だにしない！\nもう観念すべきだ！", true);
                break;
            case 2:
                GSD.COGL_SCRIPT.IWindowShow("だめだめ！っていうか拒否する処理入れてないから無理！\n進むしかないだろう", true);
                break;
            case 3:
                GSD.COGL_SCRIPT.IWindowShow("まだ引き受けてないの？？\nゲーム進まないよ！", true);
                break;
            case 4:
                GSD.COGL_SCRIPT.IWindowShow("見ての通りエクスカリバーが決まってる以上は押すことができないのは自明の理である。", true);
                break;
            case 5:
                GSD.COGL_SCRIPT.IWindowShow("拒否ボタンを押すことが出来ないということは火を見るよりも明らかだ！\n快く引き受けよう。", true);
                break;
            case 6:
                GSD.COGL_SCRIPT.IWindowShow("引き受けるボタンの神々しさを見よ。\nいかにも押してくれ的な感じで輝いている！押してみるしかない！", true);
                break;
            case 7:
                GSD.COGL_SCRIPT.IWindowShow("ていうか矢印見えてるよね？\nもう押した方が良さそうだ！時間もないし！", true);
                break;
            case 8:
                GSD.COGL_SCRIPT.IWindowShow("何回押しても同じ！\nエクスカリバーは拒否ボタンを貫いているわけだから押せるはずもない！", true);
                break;
            case 9:
                GSD.COGL_SCRIPT.IWindowShow("くそ！\n何故だかしらねェが押せねェ！これはもう引き受けるしかないねせやね＾＾", true);
                break;
            case 10:
                GSD.COGL_SCRIPT.IWindowShow("不思議な力が働いて押すことができない！\nまるで神があなたを導いているかのようだ！ていうか押せ", true);
                break;
            case 11:
                GSD.COGL_SCRIPT.IWindowShow("むりむりむり！\n拒否はむりだよ。かたつむりだよかたつむり", true);
                break;
            case 12:
                GSD.COGL_SCRIPT.IWindowShow("押せない！それは何故か？答えは簡単。エクスカリバーが偶然にも空から降ってきて刺さってしまったためだ。", true);
                break;
            case 13:
                GSD.COGL_SCRIPT.IWindowShow("ボタンなのに何度押しても効果がない！何故ならエクスカリバーが決まっているからだ。畜生！不本意だがもう快く引き受けるしかないな", true);
                break;
            case 14:
                GSD.COGL_SCRIPT.IWindowShow("はい。もうこれ以上は押せません。拒否することを拒否します。", true);
                break;
        }
        // Advances the counter and then clamps it at 14. For example, at 14 the case-14 message
        // shows, the counter becomes 15 and is reset to 14, so every later press repeats that
        // message.
        GSD.INFOTYABAN++;
        if(GSD.INFOTYABAN >= 14) {
            GSD.INFOTYABAN = 14;
        }
    }
}
