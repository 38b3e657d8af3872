/*
 * Marks one of three RENSEI option buttons as chosen in shared GSD state.
 */
using UnityEngine;

public class RENSEI_IMG_BTNSCRIPT : MonoBehaviour {
    public int btnno = 0;
    public void SELECT()
    {
        // Cleared first, so it stays empty unless btnno names one of the three options.
        GSD.OPTION_NAME_BUFF = string.Empty;
        GSD.RENSEI_SELECT_OPNO = btnno;
        GSD.kirikaeAudio.Play();
        // For 0 to 2 only that highlight stays shown and the name is read from the text object
        // RENSEI_OP(btnno + 1), e.g. 1 reads RENSEI_OP2; -1 hides all three.
        if (btnno != -1)
        {
            for (int i = 0; i < 3; i++)
            {
                if (i == btnno)
                {
                    GSD.RENSEI_SELECT_BTMIMG_ARRAY[i].localScale = new Vector2(1, 1);
                    GSD.OPTION_NAME_BUFF = GameObject.Find("RENSEI_OP" + (btnno + 1)).GetComponent<UnityEngine.UI.Text>().text;

                }
                else
                {
                    GSD.RENSEI_SELECT_BTMIMG_ARRAY[i].localScale = new Vector2(0, 0);
                }
            }
        }
        else
        {
            GSD.RENSEI_SELECT_BTMIMG_ARRAY[0].localScale = new Vector2(0, 0);
            GSD.RENSEI_SELECT_BTMIMG_ARRAY[1].localScale = new Vector2(0, 0);
            GSD.RENSEI_SELECT_BTMIMG_ARRAY[2].localScale = new Vector2(0, 0);
        }
    }
}
