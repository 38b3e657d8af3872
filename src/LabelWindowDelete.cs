using UnityEngine;
using System.Collections;//コルーチン使うのに必要
using UnityEngine.UI;
/// <summary>
/// Counts dtime down each frame and then animates the label off screen and destroys it.
/// </summary>
public class LabelWindowDelete : MonoBehaviour
{

public float dtime =0.5f;
void Update()
{
dtime -= Time.deltaTime;
    if (dtime< 0.0f)
{
// The exit animation starts once: Update stops here, and DeleteIE runs on until Destroy.
StartCoroutine(DeleteIE());
enabled = false;
}

}

public IEnumerator DeleteIE()
{
iTween.PunchScale(this.gameObject, iTween.Hash("x", 0.82f, "y", 0.12f, "delay", 0f, "time", 0.5f));
iTween.MoveTo(this.gameObject, iTween.Hash("x", -1500f, "time", 3.5f, "delay", 0.5f));
yield return new WaitForSeconds(1.5f);
Destroy(this.gameObject);
}


}
