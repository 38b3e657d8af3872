/*
 * Multiplier button handler: magChange copies mag into GSD.EQ_STMAG, which sets the number of
 * enhancement attempts per press. A mag of 1 brightens x1BTN and grays x10BTN to 0.5, and any
 * other mag does the reverse.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class EQ_MagChangeScript : MonoBehaviour {
    float c;
	public int mag=1;

	//----------------
    public void magChange() {
		GSD.EQ_STMAG = mag;

		if (mag == 1) {
			c = 1f;
			GameObject.Find ("x1BTN").GetComponent<Image> ().color = new Color (c, c, c, 1f);
			c = 0.5f;
			GameObject.Find ("x10BTN").GetComponent<Image> ().color = new Color (c, c, c, 1f);
		} else {
			c = 0.5f;
			GameObject.Find ("x1BTN").GetComponent<Image> ().color = new Color (c, c, c, 1f);
			c = 1f;
			GameObject.Find ("x10BTN").GetComponent<Image> ().color = new Color (c, c, c, 1f);

		}
	}
}
