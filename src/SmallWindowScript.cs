/*
 * Shows the small popup window with the given text in its SmallWindowDetail child and a scale
 * punch, and hides the window on close.
 */
using UnityEngine;
using UnityEngine.UI;

public class SmallWindowScript : MonoBehaviour
{
    public void WindowShow(string detail)
    {
        GSD.SmallWND.SetActive(true);
        GSD.SmallWND.transform.FindChild("SmallWindowDetail").GetComponent<Text>().text = detail;
        iTween.PunchScale(GSD.SmallWND, iTween.Hash("x", 0.32f, "y", 0.32f, "delay", 0f, "time", 0.4f));
    }

    public void WindowClose()
    {
        GSD.SmallWND.SetActive(false);
    }
}
