/*
 * Runs once on the title loading screen. Start fires a version fetch, which (outside the editor)
 * fills the current and latest version labels and may clear GSD.STOREFLG. Update waits until
 * GSD.SETUP_FLG is set and then counts down 1.7 seconds. If the audio has not been loaded yet, it
 * then instantiates the ClipOBJ, FieldAudio and mainA prefabs from Resources under BGMSET and
 * caches their sound objects in GSD's shared fields. After that it applies the saved BGM and SE
 * volumes, raises GSD.VERCHECKOKFLG and destroys itself. The fetch and the countdown run
 * independently, so VERCHECKOKFLG does not wait for the version reply.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class LoadingTitleScript : MonoBehaviour
{
    /// <summary>
    /// This is the delay in seconds before setup. It only starts ticking once SETUP_FLG is true.
    /// </summary>
    float times = 1.7f;
    void Start()
    {
        StartCoroutine(VerGetIE());
    }


    public IEnumerator VerGetIE()
    {
        if (GSD.EDITORFLG == false)
        {
            // The yield suspends the coroutine until the request finishes. Only then is PHP.text
            // read.
            WWW PHP = new WWW(GSD.VGURL);
            yield return PHP;
            string sbuff = PHP.text;
            string[] PHPsplit = new string[3];

            // The reply is used only if it contains "var". It is split on ';', where field 1 is
            // the latest version and field 2 clears STOREFLG if it contains a '1'. For example,
            // "var;1.2;1" shows 1.2 and sets STOREFLG to false.
            if (sbuff.IndexOf("var") > -1)
            {
                PHPsplit = sbuff.Split(';');
                GameObject.Find("NowVar").GetComponent<Text>().text = "現在のバージョン：" + GSD.NOW_VER;
                // A reply with no ';' has no latest version to show.
                if (PHPsplit.Length >= 2)
                    GameObject.Find("ServVar").GetComponent<Text>().text = "最新のバージョン：" + PHPsplit[1];

                if (PHPsplit.Length >= 3 && (PHPsplit[2].IndexOf("1") > -1))
                {
                    GSD.STOREFLG = false;
                }
            }
        }

    } //php受信


    void Update()
    {
        if (GSD.SETUP_FLG == true)
        {
            times -= Time.deltaTime;
            if(times < 0)
            {


                // A FieldAudio that is already set skips all instantiation. The audio objects are
                // therefore created and cached only once, even if this object runs again later.
                if (GSD.FieldAudio == null)
                {
                    GameObject ClipOBJ = null;
                    // Every Find below looks up objects by name inside the instantiated ClipOBJ
                    // prefab, so these lookups must come after the instantiation. Find returns
                    // null for a missing name, and the GetComponent calls chained on it would then
                    // throw.
                    ClipOBJ = Instantiate(Resources.Load("ClipOBJ"), new Vector2(0, 0), Quaternion.identity) as GameObject;
                    if (ClipOBJ != null)
                    {
                        ClipOBJ.name = "ClipOBJ";
                        ClipOBJ.transform.SetParent(GameObject.Find("BGMSET").transform);
                        GSD.CanselAudio = GameObject.Find("CanselAudio").GetComponent<AudioSource>();
                        GSD.SelectAudio = GameObject.Find("SelectAudio").GetComponent<AudioSource>();
                        GSD.NotAudio = GameObject.Find("NotAudio").GetComponent<AudioSource>();
                        GSD.UpAudio = GameObject.Find("UpAudio").GetComponent<AudioSource>();
                        GSD.AtkAudio = GameObject.Find("AtkAudio").GetComponent<AudioSource>();
                        GSD.kirikaeAudio = GameObject.Find("kirikaeAudio").GetComponent<AudioSource>();
                        GSD.KeyInAudio = GameObject.Find("KeyInAudio").GetComponent<AudioSource>();
                        GSD.SellAudio = GameObject.Find("SellAudio").GetComponent<AudioSource>();
                        GSD.EquipBtnAudio = GameObject.Find("EquipBtnAudio").GetComponent<AudioSource>();
                        GSD.PopAudio = GameObject.Find("PopAudio").GetComponent<AudioSource>();
                        GSD.ItemGetAudio = GameObject.Find("ItemGetAudio").GetComponent<AudioSource>();
                        GSD.StrongSuccessAudio = GameObject.Find("StrongSuccessAudio").GetComponent<AudioSource>();
                        GSD.MatGetAudio = GameObject.Find("MatGetAudio").GetComponent<AudioSource>();
                        GSD.renseiaudio = GameObject.Find("renseiaudio").GetComponent<AudioSource>();
                        // MatClip is cached both as a GameObject here and, at the MLAC_GL line,
                        // again under another field. Its ClipPlayScript is cached separately.
                        GSD.MatClip = GameObject.Find("MatClip");
                        GSD.MatClipScript_GL = GSD.MatClip.GetComponent<ClipPlayScript>();
                        GSD.KnockClip = GameObject.Find("KnockAudio");
                        GSD.Knock2Clip = GameObject.Find("Knock2Audio");
                        GSD.Knock3Clip = GameObject.Find("Knock3Audio");
                        GSD.EqetClip = GameObject.Find("EqgetAudio");
                        GSD.ChestOClip = GameObject.Find("ChestAudio");
                        GSD.HealAudio = GameObject.Find("HealAudio");
            			GSD.hozyoAudio = GameObject.Find("hozyoAudio");
            			GSD.MissAudio = GameObject.Find("MissAudio");
            			GSD.PassyAudio = GameObject.Find("PassyAudio");
            			GSD.DagekiAudio = GameObject.Find("DagekiAudio");
            			GSD.TenseiAudio = GameObject.Find("TenseiAudio");
            			GSD.ReturnAudio = GameObject.Find("ReturnAudio");
                        GSD.KeysAudio = GameObject.Find("KeysAudio");
            			GSD.garasuAudio = GameObject.Find("garasuAudio");
                        GSD.DcountAudio = GameObject.Find("DcountAudio");
                        // These three are cached as ClipPlayScript components rather than as
                        // GameObjects or AudioSources.
                        GSD.SlashClipScript_GL = GameObject.Find("SlashClip").GetComponent<ClipPlayScript>();
                        GSD.CriticalClip_GL = GameObject.Find("CriticalClip").GetComponent<ClipPlayScript>();
                        GSD.ITEMUSECLIP_GL = GameObject.Find("ItemUseAudio").GetComponent<ClipPlayScript>();
                        GSD.LAC_GL = GameObject.Find("LvupAudioClip");
                        GSD.SLAC_GL = GameObject.Find("SLvupAudioClip");
                        GSD.GLAC_GL = GameObject.Find("GoldClip");
                        GSD.MLAC_GL = GameObject.Find("MatClip");
                        GSD.CAudioSource = GameObject.Find("CAudioSource").GetComponent<AudioSource>();
                        GSD.WAudioSource = GameObject.Find("WAudioSource").GetComponent<AudioSource>();
                        GSD.WAudioSource2 = GameObject.Find("2WAudioSource").GetComponent<AudioSource>();
                        GSD.WAudioSource3 = GameObject.Find("3WAudioSource").GetComponent<AudioSource>();
                        GSD.WAudioSource4 = GameObject.Find("4WAudioSource").GetComponent<AudioSource>();
                        GSD.CDXAudioSource = GameObject.Find("CDXAudioSource").GetComponent<AudioSource>();
                    }

                    ClipOBJ = null;

                    ClipOBJ = Instantiate(Resources.Load("FieldAudio"), new Vector2(0, 0), Quaternion.identity) as GameObject;
                    if (ClipOBJ != null)
                    {
                        // Renaming drops the "(Clone)" suffix that Instantiate adds, which the
                        // Find call below depends on. The same holds for mainA.
                        ClipOBJ.name = "FieldAudio";
                        ClipOBJ.transform.SetParent(GameObject.Find("BGMSET").transform);
                        GSD.FieldAudio = GameObject.Find("FieldAudio").GetComponent<AudioSource>();
                    }

                    ClipOBJ = null;

                    ClipOBJ = Instantiate(Resources.Load("mainA"), new Vector2(0, 0), Quaternion.identity) as GameObject;
                    if (ClipOBJ != null)
                    {
                        ClipOBJ.name = "mainA";
                        ClipOBJ.transform.SetParent(GameObject.Find("BGMSET").transform);
                        GSD.mainaudio = GameObject.Find("mainA").GetComponent<AudioSource>();
                
                    }
                    // Volumes are applied only after every source they act on has been cached.
                    GSD.BGM_SET(PLAYER_C.BGM_V);
                    GSD.SE_SET(PLAYER_C.SE_V);
                }
                // The flag is raised whether or not audio was created here and whether or not the
                // version fetch has finished.
                GSD.VERCHECKOKFLG = true;
                Destroy(this.gameObject);

            }

        }
    }
}
