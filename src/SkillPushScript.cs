/*
 * Activates an attack or heal skill from a skill button. SkillPush checks the window and stun
 * state, computes the TP cost as the per-level cost times the current level, and deducts it. It
 * then spawns a collider named after the skill. ColliderPut places attack colliders at the mob
 * group and also plays the attack animation and camera shake. ColliderPPut places heal colliders
 * at the player group.
 */
using UnityEngine;

public class SkillPushScript : MonoBehaviour {

    /// <summary>
    /// 0 selects attack skills and 1 selects heal skills. Any other value does nothing.
    /// </summary>
    public int SELEM;
    /// <summary>
    /// For attack skills this maps to array index SNO + 1, so SNO 0 is the S_ATK2 skill.
    /// </summary>
    public int SNO;

    int shouhi = 0;

    public void SkillPush()
    {
        // Attack skills need GSD.M_POPFLG to be set, while heal skills (SELEM 1) bypass that
        // check.
        if (GSD.M_POPFLG || SELEM==1)
        {
            if (!GSD.STAN_FLG)
            {
                switch (SELEM)
                {

                    case 0:
                        // A skill at level 0 is not learned, so the press is ignored without any
                        // message.
                        if (PLAYER_SLV_C.S_ATK_ARRAY[SNO + 1] > 0)
                        {
                            // Cost scales with level: with syouhitp 5 and level 3, the cost is
                            // floor(5 × 3) = 15 TP.
                            shouhi = Mathf.FloorToInt(SKILL_C.DETAIL_ATK_LIST[SNO + 1].syouhitp * (PLAYER_SLV_C.S_ATK_ARRAY[SNO + 1]));
                            // TP equal to the cost is enough and leaves 0.
                            if (PLAYER_C.PL_NOW_TP >= shouhi)
                            {

                                PLAYER_C.PL_NOW_TP -= shouhi;
                                if (PLAYER_C.PL_NOW_TP <= 0)
                                {
                                    PLAYER_C.PL_NOW_TP = 0;
                                }

                                switch (SNO)
                                {
                                    case 0:
                                        ColliderPut("S_ATK2");
                                        break;
                                    case 1:
                                        ColliderPut("S_ATK3");
                                        break;
                                    case 2:
                                        ColliderPut("S_ATK4");
                                        break;
                                }

                                // Punches the scale of GSD.P_2 as feedback for attacks. Heals skip
                                // this.
                                iTween.PunchScale(GSD.P_2, iTween.Hash("x", 0.5f, "y", 0.5f, "delay", 0f, "time", 0.2f));
                            }
                            else
                            {
                                GSD.COGL_SCRIPT.InstantText("TPが足りません");
                            }
                        }
                        break;

                    case 1:
                        if (PLAYER_SLV_C.S_HL_ARRAY[SNO] > 0)
                        {
                            shouhi = Mathf.FloorToInt(SKILL_C.DETAIL_HL_LIST[SNO].syouhitp * PLAYER_SLV_C.S_HL_ARRAY[SNO]);
                            if (PLAYER_C.PL_NOW_TP >= shouhi)
                            {

                                PLAYER_C.PL_NOW_TP -= shouhi;
                                if (PLAYER_C.PL_NOW_TP <= 0)
                                {
                                    PLAYER_C.PL_NOW_TP = 0;
                                }

                                switch (SNO)
                                {
                                    case 0:
                                        ColliderPPut("HEAL1");
                                        break;
                                    case 1:
                                        ColliderPPut("HEAL2");
                                        break;
                                    case 2:
                                        ColliderPPut("HEAL3");
                                        break;
                                }
                            }
                            else
                            {
                                GSD.COGL_SCRIPT.InstantText("TPが足りません");
                            }
                        }
                        break;
                }
            }
            else
            {
                GSD.COGL_SCRIPT.InstantText("スタン状態のためスキルを発動できません。");
            }
        }
    }

    public void ColliderPut(string collidername)
    {
        // Spawned from the GSD.A_ATKCOL prefab. The initial position is overwritten right after
        // parenting.
        GameObject clone1 = Instantiate(GSD.A_ATKCOL, new Vector3(0.0f, 0.0f, 20.0f), Quaternion.identity) as GameObject;
        if (clone1 != null)
        {
            // The skill key stays as the name's prefix, followed by a random suffix from 1 to
            // 999998.
            clone1.name = collidername + UnityEngine.Random.Range(1, 999999);
            clone1.transform.SetParent(GSD.MOB_GROUP.transform);
            clone1.transform.position = GSD.MOB_GROUP.transform.position;
            // Scale is reset to 1 after SetParent, which by default adjusts local scale to keep
            // the world scale.
            clone1.transform.localScale = new Vector2(1f, 1f);
        }

        // Starts the player's attack animation and shakes the camera for 0.27 seconds.
        GSD.PLANIM_GL.SetBool("atkflg", true);
        iTween.ShakePosition(GSD.CAM_GL, iTween.Hash("y", 0.1f, "x", 0.1f, "delay", 0, "time", 0.27f));
    }

    public void ColliderPPut(string collidername)
    {
        GameObject clone1 = Instantiate(GSD.A_ATKCOL, new Vector3(0.0f, 0.0f, 20.0f), Quaternion.identity) as GameObject;
        if (clone1 != null)
        {
            clone1.name = collidername + UnityEngine.Random.Range(1, 999999);
            // Heal colliders go under GSD.STAGE_OBJECTS at the player's position rather than under
            // the mob group.
            clone1.transform.SetParent(GSD.STAGE_OBJECTS.transform);
            clone1.transform.position = GSD.PLAYERGROUP.transform.position;
            clone1.transform.localScale = new Vector2(1f, 1f);
        }
    }
}
