/*
 * FixedUpdate counts down an attack interval taken from ASPD_GET and, while M_POPFLG is set and
 * STAN_FLG and DEAD_FLG are not, spawns an attack collider; otherwise it re-reads the interval and
 * matches the animation speed to it. OnTriggerEnter2D reads enemy attacks from dash-separated
 * collider names and applies hits, damage, crits, poison, stun and counterattacks, and it also
 * handles three heal and buff pickups. Lasting state lives in the static GSD and PLAYER_C members.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PLayerScript : MonoBehaviour
{
    float times = 1.0f;
    private float aspdbuff;
    private GameObject MBUFF;
    string[] sarray;
    string colname = string.Empty;
    int atkwork;
    int critwork;
    bool critflg;
    float protbuff;
    float hrand = 1;
    int eatk;
    int ehit;
    int ecrit;
    int eatkelem;
    int eatkc;

    // Use this for initialization
    void Start()
    {
        sarray = new string[6];
        this.times = GSD.ASPD_GET();
        // aspdbuff holds the last interval applied to the animation speed, so the speed is only
        // recomputed when ASPD_GET returns a different value.
        this.aspdbuff = times;
    }

    void FixedUpdate()
    {
        this.times -= Time.deltaTime;
        if (this.times < 0)
        {

            // ATTACK resets times itself; the else branch re-reads the interval so a waiting
            // player picks up speed changes, and it updates the animator only when the value
            // differs.
            if (GSD.M_POPFLG && GSD.STAN_FLG == false && GSD.DEAD_FLG == false)
            {
                this.ATTACK();
            }
            else
            {
                this.times = GSD.ASPD_GET();
                if(this.times != this.aspdbuff)
                {
                    this.aspdbuff = this.times;
                    this.AnimcSpdChange();
                }
            }

        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {

        colname = col.name;
        if (colname.IndexOf("EATK") > -1)
        {
            colname = col.name;
            Destroy(col.gameObject);
            // Names have six dash-separated parts; parts 1 to 5 are attack, hit, crit, element and
            // hit count, and part 0 is not read: "EATK-120-80-10-1-2" is a poison attack that hits
            // twice. Fewer parts or non-numeric ones make this parsing throw.
            sarray = colname.Split('-');
            eatk = int.Parse(sarray[1]);
            ehit = int.Parse(sarray[2]);
            ecrit = int.Parse(sarray[3]);
            eatkelem = int.Parse(sarray[4]);
            eatkc = int.Parse(sarray[5]);

            for(int i = 0;i < eatkc; i++)
            {
                if (GSD.COGL_SCRIPT.HitCalc(ehit, GSD.NOW_STATUS_GET("AVOID"), 1))
                {
                    // Damage = attack − DEF, at least 1, then scaled by a random 0.7 to 1.3 and
                    // floored; e.g. 120 against 100 DEF with 0.85 gives 17.
                    atkwork = eatk - GSD.NOW_STATUS_GET("DEF");
                    if (atkwork <= 1) { atkwork = 1; }
                    atkwork = Mathf.FloorToInt(atkwork * UnityEngine.Random.Range(0.7f, 1.3f));
                    critflg = PCriticalCalc(ecrit);
                    if (critflg) { critwork = 2; } else { critwork = 1; }
                    // The second clamp is needed because flooring 1 × 0.7 gives 0.
                    if (atkwork < 1) { atkwork = 1; }
                    if (GSD.HEAL_FLG != null)
                    {
                        // When HEAL_FLG[0] is set, damage drops by skill gain × skill level
                        // percent; e.g. 5 × 3 = 15 turns 17 into floor(17 × 0.85) = 14. This comes
                        // after the clamp, so a 1-point hit can drop to 0.
                        if (GSD.HEAL_FLG[0])
                        {
                            protbuff = SKILL_C.DETAIL_HL_LIST[1].iryokuzoukati * PLAYER_SLV_C.S_HL_ARRAY[1];
                            atkwork = Mathf.FloorToInt(atkwork * (1 - protbuff * 0.01f));
                        }
                        else
                        {
                            protbuff = 1;
                        }
                    }
                    // A crit doubles the final damage.
                    PLAYER_C.PL_NOW_HP = PLAYER_C.PL_NOW_HP - atkwork * critwork;
                    GSD.COGL_SCRIPT.TextShow((atkwork * critwork).ToString(), 0.2f, 3, critflg);
                    // Sound and hit effect appear only when KEIRYOU is 0; the effect is placed at
                    // the player's screen position, one unit to the right.
                    if (PLAYER_C.KEIRYOU == 0)
                    {
                        GSD.DcountAudio.GetComponent<ClipPlayScript>().acPlay();
                        MBUFF = Instantiate(GSD.NATKEFFECT, new Vector3(0, 0, 20), Quaternion.identity) as GameObject;
                        if (MBUFF != null)
                        {
                            MBUFF.transform.SetParent(GSD.EGroupGL.transform);

                            MBUFF.transform.position = Camera.main.WorldToScreenPoint(GSD.PLAYERGROUP.transform.position);
                            MBUFF.transform.position = new Vector3(MBUFF.transform.position.x + 1, MBUFF.transform.position.y);
                        }
                    }
                    // Element 1 poisons for 5 and element 2 stuns for 1 when the resistance is
                    // below a 0 to 100 roll; e.g. 30 poison resistance poisons on rolls 31 to 100.
                    switch (eatkelem)
                    {
                        case 1:
                            if (GSD.NOW_STATUS_GET("POISON_RES") < UnityEngine.Random.Range(0, 101))
                            {
                                GSD.PoisonTime = 5;

                            }
                            break;
                        case 2:
                            if (GSD.NOW_STATUS_GET("STAN_RES") < UnityEngine.Random.Range(0, 101))
                            {
                                GSD.StanTime = 1;

                            }
                            break;
                    }
                    // Counter chance is a 1 to 100 roll at or below COUNTER, so 100 always
                    // counters and 0 never does.
                    if (UnityEngine.Random.Range(1, 101) <= GSD.NOW_STATUS_GET("COUNTER"))
                    {
                        GSD.ReturnAudio.GetComponent<ClipPlayScript>().acPlay();
                        StartCoroutine(AttackCounter());
                    }
                }
                else
                {
                    GSD.COGL_SCRIPT.TextShow("MISS", 0.1f, 4, false);
                }
            }

        }

        // The pickup checks are separate ifs on the same name, so a name containing several keys
        // applies each of them.
        if (colname.IndexOf("HEAL1") > -1)
        {
            colname = col.name;
            Destroy(col.gameObject);
            // The same random factor goes to both HEAL_GET calls.
            hrand = UnityEngine.Random.Range(0.7f, 1.3f);
            PLAYER_C.PL_NOW_HP = PLAYER_C.PL_NOW_HP + GSD.HEAL_GET(hrand);
            GSD.COGL_SCRIPT.TextShow("+" + GSD.HEAL_GET(hrand), 0, 0, false);
            GSD.HealAudio.GetComponent<ClipPlayScript>().acPlay();
            MBUFF = Instantiate(GSD.AEF_GL[6], new Vector3(0, 0, 20), Quaternion.identity) as GameObject;
            if (MBUFF != null)
            {
                MBUFF.transform.SetParent(GSD.EGroupGL.transform);

                MBUFF.transform.position = Camera.main.WorldToScreenPoint(GSD.PLAYERGROUP.transform.position);
                MBUFF.transform.position = new Vector3(MBUFF.transform.position.x + 17, MBUFF.transform.position.y);
            }
        }
        if (colname.IndexOf("HEAL2") > -1)
        {
            colname = col.name;
            Destroy(col.gameObject);
            // HEAL2 and HEAL3 set the buff timers in HEAL_TIME slots 0 and 1 to 31 and 61.
            GSD.HEAL_TIME[0] = 31;
            GSD.COGL_SCRIPT.TextShow("DEFEBSE UP!!",17, 0, false);
            GSD.hozyoAudio.GetComponent<ClipPlayScript>().acPlay();
            MBUFF = Instantiate(GSD.AEF_GL[6], new Vector3(0, 0, 20), Quaternion.identity) as GameObject;
            if (MBUFF != null)
            {
                MBUFF.transform.SetParent(GSD.EGroupGL.transform);

                MBUFF.transform.position = Camera.main.WorldToScreenPoint(GSD.PLAYERGROUP.transform.position);
                MBUFF.transform.position = new Vector3(MBUFF.transform.position.x + 17, MBUFF.transform.position.y);
            }

        }
        if (colname.IndexOf("HEAL3") > -1)
        {
            colname = col.name;
            Destroy(col.gameObject);
            GSD.HEAL_TIME[1] = 61;
            GSD.COGL_SCRIPT.TextShow("ASPD UP!!", 17, 0, false);
            GSD.hozyoAudio.GetComponent<ClipPlayScript>().acPlay();
            MBUFF = Instantiate(GSD.AEF_GL[6], new Vector3(0, 0, 20), Quaternion.identity) as GameObject;
            if (MBUFF != null)
            {
                MBUFF.transform.SetParent(GSD.EGroupGL.transform);

                MBUFF.transform.position = Camera.main.WorldToScreenPoint(GSD.PLAYERGROUP.transform.position);
                MBUFF.transform.position = new Vector3(MBUFF.transform.position.x + 17, MBUFF.transform.position.y);
            }

        }
    }

    public IEnumerator AttackCounter()
    {
        // The counter waits 0.25 s, shows its text at a random offset of ±5 on both axes and 95
        // above the player, then attacks; ATTACK also restarts the regular attack timer.
        yield return new WaitForSeconds(0.25f);
        GameObject tGO = Instantiate(GSD.ReturnText, new Vector3(0, 0, 20), Quaternion.identity) as GameObject;
        if (tGO != null)
        {
            float randpos = UnityEngine.Random.Range(-5f, 5f);
            tGO.transform.SetParent(GSD.DGroupGL.transform);

            tGO.transform.position = Camera.main.WorldToScreenPoint(GSD.PLAYERGROUP.transform.position);
            tGO.transform.position = new Vector3(tGO.transform.position.x + randpos, tGO.transform.position.y + randpos + 95);
        }
        this.ATTACK();
    }

    public bool PCriticalCalc(int crit)
    {
        // Random.Range(0, 101) rolls 0 to 100, so a crit of 100 or more always succeeds.
        if (crit >= UnityEngine.Random.Range(0, 101))
        {

            return true;
        }
        else
        {
            return false;
        }
    }

    private void AnimcSpdChange()
    {
        // Maps the interval to an animation speed, e.g. 0.5 s gives 2.5; at exactly 0.2 both of
        // the last two checks match, and the later one sets 6.0.
        if (this.aspdbuff >= 1.0f) { GSD.PLANIM_GL.speed = 1.0f; }
        if (this.aspdbuff >= 0.8f && this.aspdbuff < 1.0f) { GSD.PLANIM_GL.speed = 1.5f; }
        if (this.aspdbuff >= 0.6f && this.aspdbuff < 0.8f) { GSD.PLANIM_GL.speed = 2.0f; }
        if (this.aspdbuff >= 0.4f && this.aspdbuff < 0.6f) { GSD.PLANIM_GL.speed = 2.5f; }
        if (this.aspdbuff >= 0.2f && this.aspdbuff < 0.4f) { GSD.PLANIM_GL.speed = 4.0f; }
        if (this.aspdbuff <= 0.2f) { GSD.PLANIM_GL.speed = 6.0f; }
    }

    private void ATTACK()
    {
        this.times = GSD.ASPD_GET();

        GameObject t = Instantiate(GSD.A_ATKCOL, new Vector3(0, 0, 20), Quaternion.identity) as GameObject;
        
        if (t != null)
        {   
            // Appends a random number from 1 to 5,999,998 to the collider name.
            t.name = "A_ATKCOL" + UnityEngine.Random.Range(1, 5999999);
            t.transform.SetParent(GSD.MOB_GROUP.transform);

            t.transform.position = GSD.MOB_GROUP.transform.position;
            t.transform.localScale = new Vector2(1, 1);
        }
        GSD.PLANIM_GL.SetBool("atkflg", true);
    }

}
