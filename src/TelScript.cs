/*
 * When the phone is clicked, shows an info window with a message about phoning various shops to
 * buy things, passing true to IWindowShow.
 */
using UnityEngine;

public class TelScript : MonoBehaviour
{

    public void DENWACLICK()
    {
        GSD.COGL_SCRIPT.IWindowShow("色んな店に電話して買い物ができそうだ！", true);
    }
}
