/*
 * Moves its object up by 0.9 local units every frame, unscaled by time. It destroys the object
 * once times, starting at 2.5 seconds, drops below zero.
 */
using UnityEngine;

public class TTextAnimScript : MonoBehaviour
{
    public float times = 2.5f;
    Transform me;

    void Start()
    {
        me = gameObject.transform;
    }

	void Update ()
    {
        times -= Time.deltaTime;
        if (times < 0)
        {
            Destroy(gameObject);
        }

        me.localPosition = new Vector2(me.localPosition.x, me.localPosition.y + 0.9f);
	}
}
