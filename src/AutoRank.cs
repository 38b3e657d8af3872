/*
 * Counts down 50 seconds of frame time, but only while GSD.SETUP_FLG is set. It then calls
 * RANKINSERT once and destroys itself.
 */
using UnityEngine;

public class AutoRank : MonoBehaviour
{

    float times = 50.0f;
    
    void Update()
    {
        
            if (GSD.SETUP_FLG)
            {
                times -= Time.deltaTime;
                if (times < 0.0f)
                {

                    GSD.COGL_SCRIPT.GetComponent<RankScript>().RANKINSERT();
                    Destroy(this.gameObject);

                }
            }
        

    }

}
