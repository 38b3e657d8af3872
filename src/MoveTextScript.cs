/*
 * Floating text that rises 0.9 local units each frame and destroys its object once times seconds
 * (0.75 by default) have run out.
 */
using UnityEngine;

public class MoveTextScript : MonoBehaviour
{
	private Transform me;
	public float times = 0.75f;
    // Use this for initialization
    void Start()
	{
		this.me = this.gameObject.transform;

	}

    void Update()
    {
		times -= Time.deltaTime;
        if(times < 0)
        {
			Destroy(this.gameObject);
		}
        else
        {
			this.me.localPosition = new Vector2(this.me.localPosition.x, this.me.localPosition.y + 0.9f);
		}
    }
}
