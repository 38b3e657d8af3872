/*
 * Applies the effect of the inventory item whose id is in GSD.ITEMID_GL and, for box items, rolls
 * and shows a random reward. USEITEM dispatches on that id: potions go through KAIHUKU, other
 * consumables change PLAYER_C fields directly, and box ids call GATYA, usually after checking
 * inventory room with GSD.ITEM_INV_CHECK. GATYA picks a reward from one of the GSD pool lists,
 * stores it, and hands it to ResultShow, ResultShowMat or ResultShowStone. Those methods fill the
 * cached result window and set its stars through StartSetGatya. Each branch that succeeds sets
 * usesuccess, and only then does USEITEM consume the item and refresh the inventory counts; Start
 * must run first, since it caches the UI elements every result method writes to.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ItemUseScript : MonoBehaviour
{
    //変数
    private int rno;
    /// <summary>
    /// Option numbers for up to three slots on a pulled item, paired with hosei1 to hosei3 as their
    /// values; a slot left at 0 with value 0 is still printed by ResultShow using the option-0
    /// template.
    /// </summary>
    private int ropno1;
    private int ropno2;
    private int ropno3;
    private int hosei1;
    private int hosei2;
    private int hosei3;
    /// <summary>
    /// Plus value of a pulled item, passed to GSD.ITEM_EQ_INV_ADD and shown after the name as pv in
    /// ResultShow.
    /// </summary>
    private int strong;
    /// <summary>
    /// 0, 1 or 2; ResultShow reads this field to pick the name colour, outline and badge sprite.
    /// </summary>
    private int rank;
    /// <summary>
    /// Quantity for material and stack pulls; it stays 0 for any id that a quantity switch does not
    /// name.
    /// </summary>
    private int counter;

    /// <summary>
    /// Result-window elements cached once in Start and rewritten on every pull.
    /// </summary>
    private Image g_img;
    private Image g_elemimg;
    private Text g_itemname;
    private Text g_op1;
    private Text g_op2;
    private Text g_op3;
    private Text g_oporigin;
    /// <summary>
    /// Scratch text for the unique-effect line built in ResultShow.
    /// </summary>
    private string buffs = string.Empty;
    private GameObject g_okBTN;

    /// <summary>
    /// Animator on the item-name text, switched on only for rank 1 and 2 results.
    /// </summary>
    private Animator itemn_anim;

    /// <summary>
    /// Definition of the pulled item, looked up in GSD.ITEMDIC so its ITEM_NAME can be shown.
    /// </summary>
    private ITEM_C ic;
    /// <summary>
    /// Set by any branch whose effect applied; USEITEM consumes the item only when it is true.
    /// </summary>
    private bool usesuccess;
    /// <summary>
    /// Id of the pulled item, or, for the material pool, the material's display name.
    /// </summary>
    private string itemid;

    //ロード
    void Start()
    {
        // The window is switched on before the lookups because GameObject.Find only returns active
        // objects, so its children could not be found while it is hidden.
        GSD.GATYAWINDOW_GL = GameObject.Find("GATYAWindow");
        GSD.GATYAWINDOW_GL.SetActive(true);

        g_img = GameObject.Find("g_img").GetComponent<Image>();
        g_elemimg = GameObject.Find("g_elemimg").GetComponent<Image>();
        g_itemname = GameObject.Find("g_itemname").GetComponent<Text>();
        g_op1 = GameObject.Find("g_op1").GetComponent<Text>();
        g_op2 = GameObject.Find("g_op2").GetComponent<Text>();
        g_op3 = GameObject.Find("g_op3").GetComponent<Text>();
        g_oporigin = GameObject.Find("g_opori").GetComponent<Text>();
        g_okBTN = GameObject.Find("g_okBTN");

        itemn_anim = GameObject.Find("g_itemname").GetComponent<Animator>();

        ic = new ITEM_C();

        // Hidden again until GATYA opens it for a pull.
        GSD.GATYAWINDOW_GL.SetActive(false);

    }
    /// <summary>
    /// Public entry point that only forwards to USEITEM.
    /// </summary>
    public void itemuse()
    {
        USEITEM();
    }
    public void USEITEM()
    {
        // Cleared on each use so that an id with no matching case, or a box whose inventory check
        // fails, leaves the item in the inventory.
        usesuccess = false;

        switch (GSD.ITEMID_GL)
        {

            //消費(HP)
            case "0001":

                // HP potions pass a base amount that KAIHUKU raises by the POTION status and caps
                // at max HP; for example 400 with POTION 25 restores 500.
                KAIHUKU(0, 100);

                break;
            case "0002":

                KAIHUKU(0, 400);

                break;
            case "0003":

                KAIHUKU(0, 1000);

                break;
            case "0004":

                KAIHUKU(0, 5000);

                break;
            case "0005":
                // The current max HP (gear and skills included) is passed as the amount, so this
                // always heals fully; KAIHUKU clamps the potion boost back to the max.
                KAIHUKU(0, GSD.NOW_STATUS_GET("HP"));
                break;

            //消費(TP)
            case "0006":

                // TP potions follow the same boost and cap, applied to TP.
                KAIHUKU(1, 30);

                break;
            case "0007":

                KAIHUKU(1, 100);

                break;
            case "0008":

                KAIHUKU(1, 300);

                break;
            case "0009":
                // 99999999 acts as a full refill whenever max TP is below it, since KAIHUKU caps
                // the result.
                KAIHUKU(1, 99999999);
                break;

            //消費(全回復)
            case "0010":
                // Both HP and TP get the same boosted amount, each capped at its own max.
                KAIHUKU(2, 2000);
                break;
            case "0011":
                KAIHUKU(2, 99999999);
                break;


            //消費(その他)
            case "0012":
                // Assigns rather than adds, so using another one resets the value to 30 instead of
                // stacking.
                PLAYER_C.AUTOHEAL = 30;
                usesuccess = true;
                break;

            case "0013":
                // Each seed adds one spendable point and also increments PL_STATUSSEED; 0014 does
                // the same for skill points.
                PLAYER_C.PL_STATUSPOINT += 1;
                PLAYER_C.PL_STATUSSEED += 1;
                usesuccess = true;
                break;
            case "0014":
                PLAYER_C.PL_SKILLPOINT += 1;
                PLAYER_C.PL_SKILLSEED += 1;
                usesuccess = true;
                break;
            case "0015":
                // Random.Range with int bounds excludes the max, so the gold is 100000 to
                // 19999999, added to both PL_GOLD and PL_GOLD_ALL.
                long randgold = Random.Range(100000, 20000000);
                PLAYER_C.PL_GOLD += randgold;
                PLAYER_C.PL_GOLD_ALL += randgold;
                GSD.COGL_SCRIPT.InstantText(randgold.ToString() + "Gを獲得しました。");
                usesuccess = true;
                break;
            case "0016":
                // 10800 is 3*60*60, in the same form as the 24*60*60 = 86400 used for 0017; 0018
                // adds 300. All three add to whatever PL_EXPUP_S already holds rather than
                // replacing it.
                PLAYER_C.PL_EXPUP_S += 10800;

                usesuccess = true;
                break;
            case "0017":
                PLAYER_C.PL_EXPUP_S += 24 * 60 * 60;

                usesuccess = true;
                break;
            case "0018":
                PLAYER_C.PL_EXPUP_S += 300;

                usesuccess = true;
                break;

            //ガチャ
            case "0020":
                // Box ids map to GATYA pool numbers. When the check fails GATYA is not called,
                // usesuccess stays false and the box is kept, with no message for this id.
                if (GSD.ITEM_INV_CHECK(1, 0))
                {
                    GATYA(0);
                }
                break;

            case "0021":
                // All five checks must pass before pool 1; && stops at the first one that fails.
                if (GSD.ITEM_INV_CHECK(1, 1) && GSD.ITEM_INV_CHECK(1, 2) && GSD.ITEM_INV_CHECK(1, 3) && GSD.ITEM_INV_CHECK(1, 4) && GSD.ITEM_INV_CHECK(1, 5))
                {
                    GATYA(1);
                }
                break;
            case "0022":

                // Pool 2 is called without any check; its materials are added straight to PLAYER_C
                // counters rather than through an inventory add.
                GATYA(2);

                break;
            case "0023":
                if (GSD.ITEM_INV_CHECK(1, 0))
                {
                    GATYA(3);
                }
                break;

            case "0024":
                if (GSD.ITEM_INV_CHECK(1, 1) && GSD.ITEM_INV_CHECK(1, 2) && GSD.ITEM_INV_CHECK(1, 3) && GSD.ITEM_INV_CHECK(1, 4) && GSD.ITEM_INV_CHECK(1, 5))
                {
                    GATYA(4);
                }
                break;
            case "0025":
                if (GSD.ITEM_INV_CHECK(2, 0))
                {
                    GATYA(5);
                }
                else
                {
                    // Only the stack-reward boxes report the failure; the coroutine waits 0.5 s
                    // before showing the text.
                    StartCoroutine(DelayMessage("その他のインベントリに空きがありません。"));
                }
                break;
            case "0026":
                if (GSD.ITEM_INV_CHECK(1, 0))
                {
                    GATYA(6);
                }
                break;

            case "0027":
                if (GSD.ITEM_INV_CHECK(1, 1) && GSD.ITEM_INV_CHECK(1, 2) && GSD.ITEM_INV_CHECK(1, 3) && GSD.ITEM_INV_CHECK(1, 4) && GSD.ITEM_INV_CHECK(1, 5))
                {
                    GATYA(7);
                }
                break;
            case "0028":
                if (GSD.ITEM_INV_CHECK(2, 0))
                {
                    GATYA(8);
                }
                else
                {
                    StartCoroutine(DelayMessage("その他のインベントリに空きがありません。"));
                }
                break;
            case "0036":
                if (GSD.ITEM_INV_CHECK(2, 0))
                {
                    GATYA(9);
                }
                else
                {
                    StartCoroutine(DelayMessage("その他のインベントリに空きがありません。"));
                }
                break;
            
        }

        // Runs once after whichever branch ran: plays the use sound, consumes the item at
        // GSD.INVELEMENT_GL and GSD.INVNO_GL, and refreshes the shown counts.
        if (usesuccess)
        {
            GSD.ITEMUSECLIP_GL.acPlay();
            GSD.ITEM_USE(GSD.INVELEMENT_GL, GSD.INVNO_GL);
            GameObject.Find("ContinueOBJ").GetComponent<SET_INVENTRY_SCRIPT>().COUNTONLYSET(0);
        }
        
    }

    /// <summary>
    /// Shows mes through GSD.COGL_SCRIPT after half a second; it must be started with
    /// StartCoroutine to run.
    /// </summary>
    public IEnumerator DelayMessage(string mes)
    {
        yield return new WaitForSeconds(0.5f);
        GSD.COGL_SCRIPT.InstantText(mes);
    }

    /// <summary>
    /// Rolls one reward from pool no (0 to 9), adds it to the player and shows it. usesuccess is
    /// set first, so every call consumes the box whatever it rolls.
    /// </summary>
    public void GATYA(int no)
    {
        usesuccess = true;
        GSD.GuardON();
        GSD.GATYAWINDOW_GL.SetActive(true);

        // All roll fields are cleared because ResultShow always prints three option slots;
        // branches that roll fewer options rely on the unused ropno and hosei being 0 rather than
        // left over from an earlier pull.
        rno = 0;
        ropno1 = 0;
        ropno2 = 0;
        ropno3 = 0;
        hosei1 = 0;
        hosei2 = 0;
        hosei3 = 0;
        strong = 0;
        counter = 0;
        rank = 0;

        itemid = string.Empty;

        switch (no)
        {
            case 0:

                // A single reroll lowers the odds of the listed ids: with 30 distinct entries, a
                // listed id ends up chosen with chance 3/900 and each other id with 1/30 + 3/900,
                // because the second pick is kept whatever it is.
                rno = Random.Range(0, GSD.R1_G1.Count);
                itemid = GSD.R1_G1[rno];
                if (itemid == "0090" || itemid == "0091" || itemid == "0092")
                {
                    rno = Random.Range(0, GSD.R1_G1.Count);
                    itemid = GSD.R1_G1[rno];
                }
                ic = GSD.ITEMDIC[itemid];
                ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                // Random.Range's max is exclusive, so the +1 makes the value run from 1 up to and
                // including the option's STRONG_LIMIT; a limit of 5 gives 1 to 5.
                hosei1 = Random.Range(1, GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT + 1);

                // Plus value 0 to 5.
                strong = Random.Range(0, 6);
                // rank 1 needs a 1 on both rolls, so it comes up one time in four; otherwise it is
                // 0.
                rank = Random.Range(0, 2);
                if (rank == 1)
                {
                    rank = Random.Range(0, 2);
                }

                GSD.ITEM_EQ_INV_ADD(itemid, strong, ropno1, hosei1, 0, 0, 0, 0, rank, false, false, 1, 0);

                ResultShow(itemid, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong);

                break;

            case 1:

                rno = Random.Range(0, GSD.R1_G2.Count);
                itemid = GSD.R1_G2[rno];
                if (itemid == "0107" || itemid == "0108" || itemid == "0156")
                {
                    rno = Random.Range(0, GSD.R1_G2.Count);
                    itemid = GSD.R1_G2[rno];
                }
                ic = GSD.ITEMDIC[itemid];
                ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                hosei1 = Random.Range(1, GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT + 1);

                // Same rolls as pool 0 but from R1_G2, with plus value 0 to 10.
                strong = Random.Range(0, 11);
                rank = Random.Range(0, 2);
                if (rank == 1)
                {
                    rank = Random.Range(0, 2);
                }

                GSD.ITEM_EQ_INV_ADD(itemid, strong, ropno1, hosei1, 0, 0, 0, 0, rank, false, false, 1, 0);

                ResultShow(itemid, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong);

                break;

            case 2:
                // rno picks one of six materials and counter 300 to 600. A first roll of 5 is
                // rerolled once, with counter 301 to 600, so material 5 ends up with chance 1/36
                // and each of 0 to 4 with 7/36.
                rno = Random.Range(0, 6);

                counter = Random.Range(300, 601);

                if (rno == 5)
                {
                    rno = Random.Range(0, 6);
                    counter = Random.Range(301, 601);
                }

                switch (rno)
                {
                    case 0:
                        // itemid holds the display name here, not an ITEMDIC key.
                        itemid = "草";
                        PLAYER_C.PL_GRASS += counter;
                        break;
                    case 1:
                        itemid = "木";
                        PLAYER_C.PL_WOOD += counter;
                        break;
                    case 2:
                        itemid = "布";
                        PLAYER_C.PL_CLOTH += counter;
                        break;
                    case 3:
                        itemid = "鉄";
                        PLAYER_C.PL_IRON += counter;
                        break;
                    case 4:
                        itemid = "石";
                        PLAYER_C.PL_STONE += counter;
                        break;
                    case 5:
                        itemid = "魂";
                        PLAYER_C.PL_SOUL += counter;
                        break;
                }
                
                // The overall material total grows by the same amount whichever material won.
                PLAYER_C.PL_MATERIAL += counter;

                // rno still indexes the won material, so the image matches the counter it went to.
                ResultShowMat(GSD.MAT_IMGLIST[rno], itemid, counter);

                break;

            case 3:

                rno = Random.Range(0, GSD.R2_G1.Count);
                itemid = GSD.R2_G1[rno];
                // Two-stage reroll: any id in this list is drawn again once, and if the new draw
                // is one of the last three it is drawn a third time, which keeps those three rarer
                // than the other listed ids.
                if (itemid == "0064" || itemid =="0066" || itemid =="0070" || itemid =="0071" || itemid =="0072"
                    || itemid =="0073" || itemid =="0093" || itemid =="0096"
                    )
                {
                    rno = Random.Range(0, GSD.R2_G1.Count);
                    itemid = GSD.R2_G1[rno];
                    if (itemid =="0073" || itemid =="0093" || itemid =="0096")
                    {
                        rno = Random.Range(0, GSD.R2_G1.Count);
                        itemid = GSD.R2_G1[rno];
                    }
                    
                }
                ic = GSD.ITEMDIC[itemid];
                ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                hosei1 = Random.Range(1, GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT + 1);

                // A second option is added with chance 1/3 (a roll of 2 out of 0 to 2); otherwise
                // slot 2 stays empty.
                int first2 = Random.Range(0, 3);

                if(first2 == 2)
                {
                    ropno2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                    hosei2 = Random.Range(1, GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT + 1);
                }
                else
                {
                    ropno2 = 0;
                    hosei2 = 0;
                }
                // Plus value 5 to 14.
                strong = Random.Range(5, 15);
                // rank starts at 1 or 2; reaching 2 needs three 2s in a row, chance 1/8, so this
                // pool never yields rank 0.
                rank = Random.Range(1, 3);
                if (rank == 2)
                {
                    rank = Random.Range(1, 3);
                    if (rank == 2)
                    {
                        rank = Random.Range(1, 3);
                    }
                }

                GSD.ITEM_EQ_INV_ADD(itemid, strong, ropno1, hosei1, ropno2, hosei2, 0, 0, rank, false, false, 2, 0);

                ResultShow(itemid, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong);

                break;

            case 4:

                // Same rolls as pool 3, using R2_G2 and its own reroll sets.
                rno = Random.Range(0, GSD.R2_G2.Count);
                itemid = GSD.R2_G2[rno];
                if (itemid == "0130" || itemid == "0131" || itemid =="0140" || itemid =="0170" || itemid =="0172" || itemid =="0173"
                    || itemid =="0221" || itemid == "0270" || itemid =="0312"
                    )
                {
                    rno = Random.Range(0, GSD.R2_G2.Count);
                    itemid = GSD.R2_G2[rno];
                    if (itemid =="0140" || itemid =="0173" || itemid =="0312")
                    {
                        rno = Random.Range(0, GSD.R2_G2.Count);
                        itemid = GSD.R2_G2[rno];
                    }
                    
                }
                ic = GSD.ITEMDIC[itemid];
                ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                hosei1 = Random.Range(1, GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT + 1);

                int first1 = Random.Range(0, 3);

                if (first1 == 2)
                {
                    ropno2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                    hosei2 = Random.Range(1, GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT + 1);
                }
                else
                {
                    ropno2 = 0;
                    hosei2 = 0;
                }
                strong = Random.Range(5, 15);
                rank = Random.Range(1, 3);
                if (rank == 2)
                {
                    rank = Random.Range(1, 3);
                    if (rank == 2)
                    {
                        rank = Random.Range(1, 3);
                    }
                }

                GSD.ITEM_EQ_INV_ADD(itemid, strong, ropno1, hosei1, ropno2, hosei2, 0, 0, rank, false, false, 2, 0);

                ResultShow(itemid, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong);

                break;

            case 5:

                rno = Random.Range(0, GSD.R2_G3.Count);
                itemid = GSD.R2_G3[rno];
                if (itemid == "1006" || itemid == "1007" || itemid =="1010" || itemid =="1011" || itemid =="1013")
                {
                    rno = Random.Range(0, GSD.R2_G3.Count);
                    itemid = GSD.R2_G3[rno];
                    if (itemid == "1007")
                    {
                        rno = Random.Range(0, GSD.R2_G3.Count);
                        itemid = GSD.R2_G3[rno];
                    }
                    
                }
                ic = GSD.ITEMDIC[itemid];

                // Quantity depends on the id drawn; for example 1004 gives 8 to 20 and 1005 gives
                // 1 to 3. Ids not named here keep the 0 set at the top of GATYA.
                switch (itemid)
                {
                    case "1004":
                        counter = Random.Range(8, 21);
                        break;
                    case "1005":
                        counter = Random.Range(1, 4);
                        break;
                    case "1006":
                        counter = 1;
                        break;
                    case "1007":
                        counter = 1;
                        break;
                    case "1008":
                        counter = Random.Range(1, 4);
                        break;
                    case "1010":
                        counter = 1;
                        break;
                    case "1011":
                        counter = Random.Range(1, 3);
                        break;
                    case "1013":
                        counter = 1;
                        break;
                    case "0018":
                        counter = Random.Range(10, 21);
                        break;

                }

                ic = GSD.ITEMDIC[itemid];
                GSD.ITEM_INV_ADD(itemid, counter);

                ResultShowStone(itemid, ic.ITEM_NAME, counter);

                // 0018 is also usable through USEITEM, so when it is drawn the consumable
                // inventory is refreshed through SETCONSUMEINV.
                if (itemid == "0018")
                {
                    GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV();
                }

                break;

            case 6:

                rno = Random.Range(0, GSD.R3_G1.Count);
                itemid = GSD.R3_G1[rno];
                if (itemid == "0078" || itemid == "0080" || itemid =="0082" || itemid =="0085" || 
                    itemid == "0093" || itemid == "0094" || itemid == "0096"
                    )
                {
                    rno = Random.Range(0, GSD.R3_G1.Count);
                    itemid = GSD.R3_G1[rno];
                    if (itemid =="0080" || itemid =="0082" || itemid =="0085")
                    {
                        rno = Random.Range(0, GSD.R3_G1.Count);
                        itemid = GSD.R3_G1[rno];
                    }

                }
                ic = GSD.ITEMDIC[itemid];
                // Two options are always rolled here; a third is added with chance 1/3.
                ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                ropno2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                hosei1 = Random.Range(1, GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT + 1);
                hosei2 = Random.Range(1, GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT + 1);

                int first3 = Random.Range(0, 3);

                if (first3 == 2)
                {
                    ropno3 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                    hosei3 = Random.Range(1, GSD.OP_LIMIT_LIST_GL[ropno3].STRONG_LIMIT + 1);
                }
                else
                {
                    ropno3 = 0;
                    hosei3 = 0;
                }

                // Plus value 20 to 50, and rank fixed at 2, the top styling in ResultShow.
                strong = Random.Range(20, 51);
                rank = 2;

                GSD.ITEM_EQ_INV_ADD(itemid, strong, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, rank, false, false, 3, 0);

                ResultShow(itemid, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong);

                break;

            case 7:

                rno = Random.Range(0, GSD.R3_G2.Count);
                // Same rolls as pool 6, using R3_G2 and its own reroll sets.
                itemid = GSD.R3_G2[rno];
                if (itemid == "0140" || itemid == "0141" || itemid == "0142" || itemid == "0143" 
                    || itemid =="0164" || itemid == "0165" || itemid == "0174" || itemid == "0175" 
                    || itemid == "0221" || itemid == "0312"
                    )
                {
                    rno = Random.Range(0, GSD.R3_G2.Count);
                    itemid = GSD.R3_G2[rno];
                    if (itemid == "0174" || itemid == "0175")
                    {
                        rno = Random.Range(0, GSD.R3_G2.Count);
                        itemid = GSD.R3_G2[rno];
                    }

                }
                ic = GSD.ITEMDIC[itemid];
                ropno1 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                ropno2 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                hosei1 = Random.Range(1, GSD.OP_LIMIT_LIST_GL[ropno1].STRONG_LIMIT + 1);
                hosei2 = Random.Range(1, GSD.OP_LIMIT_LIST_GL[ropno2].STRONG_LIMIT + 1);

                int first4 = Random.Range(0, 3);

                if (first4 == 2)
                {
                    ropno3 = GSD.COGL_SCRIPT.OPNO_RANDGET();
                    hosei3 = Random.Range(1, GSD.OP_LIMIT_LIST_GL[ropno3].STRONG_LIMIT + 1);
                }
                else
                {
                    ropno3 = 0;
                    hosei3 = 0;
                }

                strong = Random.Range(20, 51);
                rank = 2;

                GSD.ITEM_EQ_INV_ADD(itemid, strong, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, rank, false, false, 3, 0);

                ResultShow(itemid, ic.ITEM_NAME, rank, ropno1, hosei1, ropno2, hosei2, ropno3, hosei3, strong);

                break;

            case 8:

                rno = Random.Range(0, GSD.R3_G3.Count);
                itemid = GSD.R3_G3[rno];
                // Only one reroll in this pool, with no second stage.
                if (itemid == "1006" || itemid == "1007" || itemid =="1010" || itemid =="1013")
                {
                    rno = Random.Range(0, GSD.R3_G3.Count);
                    itemid = GSD.R3_G3[rno];
                }
                ic = GSD.ITEMDIC[itemid];

                switch (itemid)
                {
                    case "1004":
                        // Quantities run higher than in pool 5; for example 1004 gives 45 to 84.
                        counter = Random.Range(45, 85);
                        break;
                    case "1005":
                        counter = Random.Range(7, 12);
                        break;
                    case "1006":
                        counter = Random.Range(2, 4);
                        break;
                    case "1007":
                        counter = Random.Range(2, 4);
                        break;
                    case "1008":
                        counter = Random.Range(7, 16);
                        break;
                    case "1010":
                        counter = Random.Range(2, 4);
                        break;
                    case "1011":
                        counter = Random.Range(7, 10);
                        break;
                    case "1013":
                        counter = Random.Range(2, 4);
                        break;

                }

                ic = GSD.ITEMDIC[itemid];
                GSD.ITEM_INV_ADD(itemid, counter);

                ResultShowStone(itemid, ic.ITEM_NAME, counter);
                break;
            case 9:

                rno = Random.Range(0, GSD.R1_G4.Count);
                itemid = GSD.R1_G4[rno];
                // 1006 and 1007 can be redrawn up to twice, each time the draw lands on either of
                // them.
                if (itemid == "1006" || itemid == "1007")
                {
                    rno = Random.Range(0, GSD.R1_G4.Count);
                    itemid = GSD.R1_G4[rno];

                    if (itemid == "1006" || itemid == "1007")
                    {
                        rno = Random.Range(0, GSD.R1_G4.Count);
                        itemid = GSD.R1_G4[rno];
                    }
                }
                ic = GSD.ITEMDIC[itemid];

                switch (itemid)
                {
                    case "1004":
                        // 1004 gives 8 to 16 and 0018 gives 6 to 12; the other named ids give
                        // exactly 1.
                        counter = Random.Range(8, 17);
                        break;
                    case "1005":
                        counter = 1;
                        break;
                    case "1006":
                        counter = 1;
                        break;
                    case "1007":
                        counter = 1;
                        break;
                    case "1008":
                        counter = 1;
                        break;
                    case "0018":
                        counter = Random.Range(6, 13);
                        break;

                }
                ic = GSD.ITEMDIC[itemid];
                GSD.ITEM_INV_ADD(itemid, counter);

                ResultShowStone(itemid, ic.ITEM_NAME, counter);
                if (itemid == "0018")
                {
                    GSD.COGL.GetComponent<SET_INVENTRY_SCRIPT>().SETCONSUMEINV();
                }

                break;



        }
        
       
        
    }
    
    /// <summary>
    /// Fills the result window for an equipment pull: icon, name with plus or minus value, rank
    /// styling, unique effect and three option lines, then sets the stars and plays the get sound.
    /// </summary>
    public void ResultShow(string itemno,string itemname,int itemrank,int op1,int hosei1,int op2,int hosei2,int op3,int hosei3,int pv)
    {
        g_img.sprite = GSD.ITEMICONDIC[itemno].ICON_IMG.sprite;

        // pv 3 gives "Name + 3", 0 gives just the name, and -2 gives "Name - 2".
        if (pv > 0)
        {
            g_itemname.text = itemname + " + " + pv.ToString();
        }
        else if (pv == 0)
        { 
            g_itemname.text = itemname;
        }
        else
        {
            g_itemname.text = itemname + " - " + Mathf.Abs(pv).ToString();
        }

        // Styling reads the rank field set by GATYA; the callers pass that same value as itemrank.
        switch (rank)
        {
            case 0:
                g_itemname.color = new Color(0.2f, 0.2f, 0.2f);
                g_elemimg.sprite = GSD.NULLSP;
                itemn_anim.enabled = false;
                g_itemname.GetComponent<Outline>().enabled = false;
                break;
            case 1:
                g_itemname.color = new Color(0.25f, 0.2f, 1f);
                g_itemname.GetComponent<Outline>().enabled = true;
                g_elemimg.sprite = GSD.RARESP;
                // Turning the Animator off and on again makes its animation start over for each
                // pull.
                itemn_anim.enabled = false;
                itemn_anim.enabled = true;
                break;
            case 2:
                g_itemname.color = new Color(0.8f, 0.3f, 0.3f);
                g_itemname.GetComponent<Outline>().enabled = true;
                g_elemimg.sprite = GSD.LEGESP;
                itemn_anim.enabled = false;
                itemn_anim.enabled = true;
                break;
        }

        // The unique-effect text is the option template at ITEM_UQ_OPNO formatted with
        // ITEM_UQ_VALUE; for negative values the plus sign is stripped, so a template such as
        // "+{0}" shows -5 rather than +-5.
        buffs = string.Format(GSD.OP_LIST_GL[GSD.ITEMDIC[itemno].ITEM_UQ_OPNO], GSD.ITEMDIC[itemno].ITEM_UQ_VALUE);
        if (GSD.ITEMDIC[itemno].ITEM_UQ_VALUE < 0)
        {
            buffs = buffs.Replace("+", string.Empty);
        }
        g_oporigin.text = "固有効果：" + buffs;

        // Empty slots carry option 0 with value 0, so their lines show the option-0 template with
        // 0.
        g_op1.text = "効果1：" + string.Format(GSD.OP_LIST_GL[op1], hosei1);
        g_op2.text = "効果2：" + string.Format(GSD.OP_LIST_GL[op2], hosei2);
        g_op3.text = "効果3：" + string.Format(GSD.OP_LIST_GL[op3], hosei3);

        // Stars follow the item's ITEM_RARE, not the rolled rank.
        StartSetGatya(itemno);
        GameObject.Find("EqGetClip").GetComponent<ClipPlayScript>().acPlay();
    }

    /// <summary>
    /// Shows a material reward: its image, name and count, with no option text and plain grey
    /// styling.
    /// </summary>
    public void ResultShowMat(Image img,string itemname,int count)
    {
        g_img.sprite = img.sprite;
        g_itemname.text = itemname + " x " + count.ToString();

        g_oporigin.text = string.Empty;
        g_op1.text = string.Empty;
        g_op2.text = string.Empty;
        g_op3.text = string.Empty;

        g_itemname.color = new Color(0.2f, 0.2f, 0.2f);
        g_elemimg.sprite = GSD.NULLSP;
        itemn_anim.enabled = false;
        g_itemname.GetComponent<Outline>().enabled = false;

        // "9999" is the marker StartSetGatya treats as a single star, since the name passed here
        // is not an ITEMDIC key.
        StartSetGatya("9999");
        GameObject.Find("EqGetClip").GetComponent<ClipPlayScript>().acPlay();
        // Saves the player data after GATYA changed the material counters.
        PLAYER_C.PL_SAVE();
    }

    /// <summary>
    /// Shows a stacked item reward with its icon, name and count, and clears the option lines.
    /// </summary>
    public void ResultShowStone(string itemno, string itemname, int count)
    {
        g_img.sprite = GSD.ITEMICONDIC[itemno].ICON_IMG.sprite;
        g_itemname.text = itemname + " x " + count.ToString();

        g_oporigin.text = string.Empty;
        g_op1.text = string.Empty;
        g_op2.text = string.Empty;
        g_op3.text = string.Empty;

        g_elemimg.sprite = GSD.NULLSP;
        itemn_anim.enabled = false;
        g_itemname.GetComponent<Outline>().enabled = false;

        StartSetGatya(itemno);
        GameObject.Find("EqGetClip").GetComponent<ClipPlayScript>().acPlay();
        PLAYER_C.PL_SAVE();
    }

    /// <summary>
    /// Sets star visibility by scaling the first ten GATYA_GSTAR_LIST entries to 1 or 0; with
    /// ITEM_RARE 3, stars 0 to 2 show and 3 to 9 hide. "9999" shows only star 0.
    /// </summary>
    public void StartSetGatya(string itemnos)
    {
        if (itemnos == "9999")
        {
            for (int i = 0; i < 10; i++)
            {
                GSD.GATYA_GSTAR_LIST[i].localScale = new Vector2(0f, 0f);
            }
            GSD.GATYA_GSTAR_LIST[0].localScale = new Vector2(1f, 1f);
        }
        else
        {
            for (int i = 0; i < 10; i++)
            {
                if (i < GSD.ITEMDIC[itemnos].ITEM_RARE)
                {
                    GSD.GATYA_GSTAR_LIST[i].localScale = new Vector2(1f, 1f);
                }
                else
                {
                    GSD.GATYA_GSTAR_LIST[i].localScale = new Vector2(0f, 0f);
                }
            }
        }
    }

    /// <summary>
    /// Restores HP (el 0), TP (el 1) or both (el 2). The amount is raised by the POTION status
    /// percent and floored, then the current value is capped at the max from GSD.NOW_STATUS_GET. An
    /// el outside 0 to 2 changes nothing but still marks the use as a success.
    /// </summary>
    public void KAIHUKU(int el, int value)
    {
        usesuccess = true;
        switch (el)
        {
            case 0:
                // The boost is computed in float and floored: 100 with POTION 7 gives 107, and
                // 1000 with POTION 15 gives 1150.
                value = Mathf.FloorToInt(value * (1f + GSD.NOW_STATUS_GET("POTION") / 100f));
                PLAYER_C.PL_NOW_HP += value;
                // The >= test means a result equal to or above max HP ends at exactly max HP.
                if (PLAYER_C.PL_NOW_HP >= GSD.NOW_STATUS_GET("HP"))
                {
                    PLAYER_C.PL_NOW_HP = GSD.NOW_STATUS_GET("HP");
                }
                break;
            case 1:
                value = Mathf.FloorToInt(value * (1f + GSD.NOW_STATUS_GET("POTION") / 100f));
                PLAYER_C.PL_NOW_TP += value;
                if (PLAYER_C.PL_NOW_TP >= GSD.NOW_STATUS_GET("TP"))
                {
                    PLAYER_C.PL_NOW_TP = GSD.NOW_STATUS_GET("TP");
                }
                break;
            case 2:
                value = Mathf.FloorToInt(value * (1f + GSD.NOW_STATUS_GET("POTION") / 100f));
                PLAYER_C.PL_NOW_HP += value;
                if (PLAYER_C.PL_NOW_HP >= GSD.NOW_STATUS_GET("HP"))
                {
                    PLAYER_C.PL_NOW_HP = GSD.NOW_STATUS_GET("HP");
                }
                // TP gets the same boosted amount as HP. With POTION at 10 and value 2000, both
                // get 2200.
                PLAYER_C.PL_NOW_TP += value;
                if (PLAYER_C.PL_NOW_TP >= GSD.NOW_STATUS_GET("TP"))
                {
                    PLAYER_C.PL_NOW_TP = GSD.NOW_STATUS_GET("TP");
                }
                break;

        }

    }

}
