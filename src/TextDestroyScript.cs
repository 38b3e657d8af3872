/*
 * Destroys its game object once times, starting at 0.5 seconds, counts down below zero.
 */
using UnityEngine;

public class TextDestroyScript : MonoBehaviour
{
    public float times = 0.5f;
    void Update()
    {
        times -= Time.deltaTime;
        if (times < 0)
        {
            Destroy(gameObject);
        }
    }
}
