// Jobs 18-24: bag, use items, shortcuts, sell, enhance, refine, rank up.
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the bag and the actions built on it: using, shortcuts, selling, enhancing, refining and
/// ranking up equipment. Most tests start from StartWithSword, which adds a copper sword to the
/// weapon bag next to the equipped starting item 6000. They drive the windows with the tap strings
/// kept in the constants and helpers. Checks read the returned screen lines and the GSD
/// inventories, mostly through Sword, Count and Stones. The refine and rank-up tests open the item
/// window through RefineBag, whose RENSEI_FLG picks refine, rebuild or rank-up mode.
/// </summary>
public class ItemTests
{
    const string OpenBag = "tap ITEMOPENBTN WindowScript.SlideLeft GameObjectName=ITEMWND EVENT_FLG=0 RENSEI_FLG=0";
    const string EqTab = "tap EQITEMBTN ITEMBTNClickScript.Wclick";
    const string ViewEq1 = "tap EITEM1 InvSetTextScript.ShowDetailItem itemno=0 itemel=1";

    // A fresh game with an unequipped copper sword +3 (option 1 = 2) in the weapon bag.
    static void StartWithSword(int plus = 3, int rank = 0)
    {
        Play.Start();
        Play.Do("wait 4");
        GSD.ITEM_EQ_INV_ADD("0050", plus, 1, 2, 0, 0, 0, 0, rank, false, false, 0, 0);
    }

    /// <summary>
    /// Null once the sword has been sold or destroyed.
    /// </summary>
    static EQUIP_INV_C Sword => GSD.E_INV_LIST_LIST_GL[0].Find(e => e.ID == "0050");
    /// <summary>
    /// Gives 0 when the consumable is not held.
    /// </summary>
    static int Count(string id) => GSD.C_INV_LIST_GL.Find(c => c.ID == id)?.COUNTv ?? 0;
    static int Stones(string id) => GSD.OTHERITEM_COUNT_CHECK(id);

    // Taps the consumable row holding id, then the use button.
    static string Use(string id) => Play.Do(
        $"tap CITEM1 InvSetTextScript.ShowDetailItem itemno={GSD.C_INV_LIST_GL.FindIndex(c => c.ID == id)} itemel=0",
        "tap USEBTN ItemUseScript.itemuse");

    // The refine bag (RENSEIWND1, then the item window in mode 2 with the stone's RENSEI_FLG).
    static string RefineBag(int renseiFlg) => Play.Do(
        "tap RENSEIOPENBTN WindowScript.SlideLeft GameObjectName=RENSEIWND1",
        $"tap STONEBTN WindowScript.SlideLeft GameObjectName=ITEMWND EVENT_FLG=2 RENSEI_FLG={renseiFlg}", "wait 0.5", ViewEq1);

    // Job 18
    [Fact]
    public void BagTabsDetailLockEquipAndOverview()
    {
        StartWithSword();
        GSD.ITEM_INV_ADD("1004", 5);
        // Each tap acts on the one before it: the tab, then row 1's detail, which the lock and
        // equip taps use.
        var screen = Play.Do(OpenBag, "wait 0.5", "tap OITEMBTN ITEMBTNClickScript.Wclick", EqTab, ViewEq1,
            "tap LockTrigger EQLockScript.LTrigger", "tap EQBTN EQSetBTNScript.EQSetFunc",
            "tap EQALLBTN WindowScript.SlideLeft GameObjectName=EQUIPALLWND");
        Assert.Contains("[OITEM1/ItemName] グロウストーン", screen);
        // The weapon bag holds 2 of its 10 slots: 6000 and the sword.
        Assert.Contains("[NOWBAGSIZE] 2 / 10", screen);
        Assert.Contains("[ITEMWND/PANELGROUP/INVGROUPS/ITEMN] 銅の剣 + 3 [ノーマル]", screen);
        Assert.Contains("ロックしました。", screen);
        Assert.True(Sword.LOCKFLG && Sword.EQFLG);
        // Equipping the sword takes 6000 off.
        Assert.False(GSD.E_INV_LIST_LIST_GL[0].Find(e => e.ID == "6000").EQFLG);
        Assert.Equal("銅の剣+3", GameObject.Find("EQN0").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void LockTappedOnTheConsumableTabLocksNothing()
    {
        StartWithSword();
        // Switching to the consumable tab after viewing the sword makes the lock tap do nothing,
        // so no lock text appears and the sword stays unlocked.
        var screen = Play.Do(OpenBag, "wait 0.5", EqTab, ViewEq1, "tap CITEMBTN ITEMBTNClickScript.Wclick",
            "tap LockTrigger EQLockScript.LTrigger");
        Assert.DoesNotContain("ロック", screen);
        Assert.False(Sword.LOCKFLG);
    }

    // Job 19
    [Fact]
    public void UsePotionSeedGoldExpBoostAndBox()
    {
        Play.Start();
        Play.Do("wait 4");
        // The potion 0001 is already held, 30 of them, since one use leaves 29.
        foreach (var id in new[] { "0005", "0013", "0015", "0016", "0020" }) GSD.ITEM_INV_ADD(id, 1);
        long gold = PLAYER_C.PL_GOLD;
        Play.Do(OpenBag, "wait 0.5");
        PLAYER_C.PL_NOW_HP = 100;
        // The potion adds 100 HP, and regeneration may add up to 10 more.
        Use("0001");
        Assert.InRange((int)PLAYER_C.PL_NOW_HP, 200, 210);
        PLAYER_SLV_C.S_PS_ARRAY[0] = 2;   // max HP 100 above the base
        PLAYER_C.PL_NOW_HP = 1;
        // 0005 refills HP to the full max from NOW_STATUS_GET.
        Use("0005");
        Assert.Equal(GSD.NOW_STATUS_GET("HP"), (int)PLAYER_C.PL_NOW_HP);
        // 0013, 0015, 0016 and 0020 give one status point, gold, an EXP boost near 10800 seconds,
        // and a box draw from R1_G1 shown in the draw window. All four are used up.
        var screen = Use("0013") + Use("0015") + Use("0016") + Use("0020");
        Assert.Equal(29, Count("0001"));
        Assert.Equal(1, (int)PLAYER_C.PL_STATUSPOINT);
        Assert.InRange((long)PLAYER_C.PL_GOLD - gold, 100000, 19999999);
        Assert.InRange((int)PLAYER_C.PL_EXPUP_S, 10790, 10800);
        var drawn = GSD.E_INV_LIST_LIST_GL[0].Find(e => e.GATYA_FLG == 1);
        Assert.Contains(drawn.ID, GSD.R1_G1);
        Assert.Contains("[g_itemname] " + GSD.ITEMDIC[drawn.ID].ITEM_NAME, screen);
        Assert.DoesNotContain(GSD.C_INV_LIST_GL, c => c.ID == "0013" || c.ID == "0015" || c.ID == "0016" || c.ID == "0020");
        Assert.True(GSD.GATYAWINDOW_GL.ActiveInHierarchy);
        Play.Do("tap g_okBTN GatyaWindowOK.OK");
        Assert.False(GSD.GATYAWINDOW_GL.ActiveInHierarchy);
    }

    [Fact]
    public void BoxIsKeptWhenItsBagIsFull()
    {
        Play.Start();
        Play.Do("wait 4");
        // The weapon bag is filled to PL_EQINVSIZE, 10 here, so the box has no room.
        while (GSD.E_INV_LIST_LIST_GL[0].Count < PLAYER_C.PL_EQINVSIZE)
            GSD.ITEM_EQ_INV_ADD("0050", 0, 0, 0, 0, 0, 0, 0, 0, false, false, 0, 0);
        GSD.ITEM_INV_ADD("0020", 1);
        // The box is refused and stays in the bag, and the draw window stays closed.
        var screen = Play.Do(OpenBag, "wait 0.5") + Use("0020");
        Assert.Contains("カバン[武器]に空きがありません。", screen);
        Assert.Equal(1, Count("0020"));
        Assert.Equal(10, GSD.E_INV_LIST_LIST_GL[0].Count);
        Assert.False(GSD.GATYAWINDOW_GL.ActiveInHierarchy);
    }

    // Job 20
    [Fact]
    public void ShortcutSetInTheBagHeals()
    {
        Play.Start();
        // Shortcut slot 0 gets row 0, the potion, and SCLIST is saved with 0001 first.
        var screen = Play.Do("wait 4", OpenBag, "wait 0.5", "tap CITEM1 InvSetTextScript.ShowDetailItem itemno=0 itemel=0",
            "tap SCBTN WindowScript.SlideLeft GameObjectName=SHORTCUTWND", "tap SC01 ShortCutSetScript.SetShortCut scno=0",
            "tap SCCLOSE WindowScript.SlideRight GameObjectName=SHORTCUTWND");
        Assert.Contains("[ShortcutText01] ミニポーション", screen);
        Assert.Equal("0001,9998,9998,9998", PlayerPrefs.GetString("SCLIST"));
        PLAYER_C.PL_NOW_HP = 100;
        // The shortcut uses one potion: 100 HP plus up to 10 from regeneration.
        screen = Play.Do("tap PSS_1 ShortcutItemClickScript.ItemSCFunc SNO=0");
        Assert.Contains("HP+100", screen);
        Assert.InRange((int)PLAYER_C.PL_NOW_HP, 200, 210);
        Assert.Equal(29, Count("0001"));
    }

    [Fact]
    public void ShortcutToAnItemNotHeldUsesNothing()
    {
        Play.Start();
        Play.Do("wait 4");
        // Slot 1 points at 0002, which a new game does not hold, so the tap heals nothing.
        GSD.SHORTCUT_ARRAY[1] = "0002";
        PLAYER_C.PL_NOW_HP = 100;
        var screen = Play.Do("tap PSS_2 ShortcutItemClickScript.ItemSCFunc SNO=1");
        Assert.DoesNotContain("HP+", screen);
        Assert.InRange((int)PLAYER_C.PL_NOW_HP, 100, 110);
    }

    // Job 21: the sword's legacy stones are paid for the sword only, not again for a potion sold
    // after it.
    [Fact]
    public void SellEquipmentThenPotionPaysStonesOnlyForTheEquipment()
    {
        StartWithSword();
        long gold = PLAYER_C.PL_GOLD;
        // Selling the sword pays 5000 gold, 2 iron and 1 legacy stone, and the iron and stone
        // amounts are shown before OK.
        var screen = Play.Do(OpenBag, "wait 0.5", EqTab, ViewEq1, "tap SELLBTN ItemSellScript.itemsell",
            "tap SELLOK ItemSellScript.SellOKFunc");
        Assert.Contains("[MatSellValue] 2", screen);
        Assert.Contains("[MatSellValue2] 1", screen);
        Assert.Null(Sword);
        Assert.Equal(5000, (long)PLAYER_C.PL_GOLD - gold);
        Assert.Equal(2, (int)PLAYER_C.PL_IRON);
        Assert.Equal(1, (int)PLAYER_C.PL_LEGACY);
        // SELLPLUS raises the amount to 2 potions, which pay 10 gold in all, 5 each, and no
        // stones.
        Play.Do("tap CITEMBTN ITEMBTNClickScript.Wclick", "tap CITEM1 InvSetTextScript.ShowDetailItem itemno=0 itemel=0",
            "tap SELLBTN ItemSellScript.itemsell", "tap SELLPLUS ItemSellScript.itemsell_plus", "tap SELLOK ItemSellScript.SellOKFunc");
        Assert.Equal(28, Count("0001"));
        Assert.Equal(5010, (long)PLAYER_C.PL_GOLD - gold);
        Assert.Equal(1, (int)PLAYER_C.PL_LEGACY);
    }

    [Fact]
    public void SellAllSkipsEquippedAndLockedAndPaysThePreview()
    {
        StartWithSword();
        // 0051 is added locked. Sell-all keeps it and the equipped 6000 and sells the sword and
        // 0052.
        GSD.ITEM_EQ_INV_ADD("0051", 0, 0, 0, 0, 0, 0, 0, 1, false, true, 0, 0);
        GSD.ITEM_EQ_INV_ADD("0052", 0, 0, 0, 0, 0, 0, 0, 1, false, false, 1, 0);
        long gold = PLAYER_C.PL_GOLD;
        var screen = Play.Do(OpenBag, "wait 0.5", EqTab, "tap ALLSELLBTN AllSellBtnScript.ASellShowWindow Elems=0", "wait 0.5");
        // ALS_LIST_BUFF holds the preview: six material counts, then gold at 6 and legacy at 7.
        // The window shows gold with thousands separators.
        var preview = GSD.ALS_LIST_BUFF.ToArray();
        Assert.Contains("[sz06/szt] " + preview[6].ToString("N0"), screen);
        Assert.Contains("[sz07/szt] " + preview[7], screen);
        Play.Do("tap ALLSELLBTN AllSellBtnScript.AllSellFunc");
        Assert.Equal(new[] { "0051", "6000" }, GSD.E_INV_LIST_LIST_GL[0].Select(e => e.ID));
        // 5000 is the sword's price from the single sale, and the other 35625 comes from 0052.
        Assert.Equal(5000 + 35625, preview[6]);
        Assert.Equal(preview[6], (long)PLAYER_C.PL_GOLD - gold);
        Assert.Equal(preview[7], (int)PLAYER_C.PL_LEGACY);
        // The material totals must equal the preview, so they hold only what this sale paid.
        Assert.Equal(preview[..6], new long[] { PLAYER_C.PL_GRASS, PLAYER_C.PL_WOOD, PLAYER_C.PL_CLOTH,
            PLAYER_C.PL_IRON, PLAYER_C.PL_STONE, PLAYER_C.PL_SOUL });
    }

    // Each kind of equipment gives the same material sold alone (0 iron, 1 stone, 2 wood, 3 grass,
    // 4 cloth, 5 soul) as in sell-all.
    [Fact]
    public void SellAllCreditsEachKindTheMaterialOfTheSingleSale()
    {
        Play.Start();
        Play.Do("wait 4", OpenBag, "wait 0.5", EqTab);
        long[] Mats() => new long[] { PLAYER_C.PL_GRASS, PLAYER_C.PL_WOOD, PLAYER_C.PL_CLOTH, PLAYER_C.PL_IRON, PLAYER_C.PL_STONE, PLAYER_C.PL_SOUL };
        // For each kind, selling one item alone must raise exactly one material, and a copy sold
        // through sell-all must give the same gains.
        for (int kind = 0; kind < 6; kind++)
        {
            // The first item of the kind that has a sell price, so each sale pays something.
            var id = GSD.ITEMDIC.Values.First(i => i.ITEM_ELEM == 1 && i.ITEM_EQ_ELEM == kind && i.ITEM_SELL > 0).ITEM_ID;
            GSD.ITEM_EQ_INV_ADD(id, 0, 0, 0, 0, 0, 0, 0, 0, false, false, 0, 0);
            var before = Mats();
            // EQSELECTBTN switches to that kind's bag, and the row index is looked up in that bag.
            Play.Do($"tap EQSELECTBTN{kind} EQSelectChangeScript.EQBTNCLICK EQNO={kind}",
                $"tap EITEM1 InvSetTextScript.ShowDetailItem itemno={GSD.E_INV_LIST_LIST_GL[kind].FindIndex(e => e.ID == id)} itemel=1",
                "tap SELLBTN ItemSellScript.itemsell", "tap SELLOK ItemSellScript.SellOKFunc");
            var alone = Mats().Zip(before, (a, b) => a - b).ToArray();
            Assert.Equal(1, alone.Count(d => d > 0));

            GSD.ITEM_EQ_INV_ADD(id, 0, 0, 0, 0, 0, 0, 0, 0, false, false, 0, 0);
            before = Mats();
            Play.Do("tap ALLSELLBTN AllSellBtnScript.ASellShowWindow Elems=0", "wait 0.5", "tap ALLSELLBTN AllSellBtnScript.AllSellFunc");
            Assert.Equal(alone, Mats().Zip(before, (a, b) => a - b));
        }
    }

    [Fact]
    public void LockedOrEquippedItemShowsNoSellButton()
    {
        StartWithSword();
        Sword.LOCKFLG = true;
        // SELLBTN at scale 0 is hidden, both for the locked sword and for the equipped 6000 in row
        // 2.
        Play.Do(OpenBag, "wait 0.5", EqTab, ViewEq1);
        Assert.Equal(0f, GSD.SELLBTN_TR.localScale.x);
        Play.Do("tap EITEM2 InvSetTextScript.ShowDetailItem itemno=1 itemel=1");
        Assert.True(GSD.E_INV_LIST_LIST_GL[0][1].EQFLG);
        Assert.Equal(0f, GSD.SELLBTN_TR.localScale.x);
    }

    // Job 22
    [Fact]
    public void EnhanceSpendsTheShownCostAndX10RunsTenAttempts()
    {
        StartWithSword();
        GSD.ITEM_INV_ADD("1004", 20);
        PLAYER_C.PL_IRON = 1000;
        PLAYER_C.SHOP_KYOUKALV = 21;   // +40 %: sure below +40
        Play.Do("tap STRONGBTN WindowScript.SlideLeft GameObjectName=STRONGWND1",
            "tap KITEMBTN WindowScript.SlideLeft GameObjectName=ITEMWND EVENT_FLG=1", "wait 0.5", ViewEq1);
        Assert.Equal("17", GSD.K_MAT_NEED_V1.text);   // 3 * (3 + 1) + 16 / 3
        Assert.Equal("100.00％", GSD.SUC_P_VALUE.text);
        // At x1 one try costs 17 iron and one 1004 stone: iron goes from 1000 to 983, stones from
        // 20 to 19, and the sword from +3 to +4.
        Play.Do("tap x1BTN EQ_MagChangeScript.magChange mag=1", "tap KYOUKABTN EQ_KYOUKA_SCRIPT.STRONG_KICK", "wait 0.2");
        Assert.Equal(4, Sword.PLUSVALUE);
        Assert.Equal(983, (int)PLAYER_C.PL_IRON);
        Assert.Equal(19, Stones("1004"));
        // At x10 ten tries run, each sure at 100 %, so +4 becomes +14 and ten stones are spent.
        Play.Do("tap x10BTN EQ_MagChangeScript.magChange mag=10", "tap KYOUKABTN EQ_KYOUKA_SCRIPT.STRONG_KICK", "wait 1");
        Assert.Equal(14, Sword.PLUSVALUE);
        Assert.Equal(9, Stones("1004"));
    }

    [Fact]
    public void EnhanceWithTooFewMaterialsSpendsNothing()
    {
        StartWithSword();
        GSD.ITEM_INV_ADD("1004", 5);
        // 16 iron is one short of the 17 needed at +3, so the try is refused and nothing is spent.
        PLAYER_C.PL_IRON = 16;
        Play.Do("tap STRONGBTN WindowScript.SlideLeft GameObjectName=STRONGWND1",
            "tap KITEMBTN WindowScript.SlideLeft GameObjectName=ITEMWND EVENT_FLG=1", "wait 0.5", ViewEq1,
            "tap KYOUKABTN EQ_KYOUKA_SCRIPT.STRONG_KICK", "wait 0.2");
        Assert.Equal(3, Sword.PLUSVALUE);
        Assert.Equal(16, (int)PLAYER_C.PL_IRON);
        Assert.Equal(5, Stones("1004"));
    }

    // Job 23
    [Fact]
    public void RefineAddsAnEffectToTheChosenSlotForOneStone()
    {
        StartWithSword();
        // Stone 1005 in mode 1 adds an effect. Slot button 1 is the empty second slot, so option 1
        // stays as it was and one stone is spent.
        GSD.ITEM_INV_ADD("1005", 2);
        var screen = RefineBag(1) + Play.Do("tap RSEL1 RENSEI_IMG_BTNSCRIPT.SELECT btnno=1",
            "tap R_OKBTN EQ_RENSEI_SCRIPT.RENSEI_OKWINDOW", "tap R_OKBTN EQ_RENSEI_SCRIPT.RENSEI");
        Assert.Contains("[R_CHANGE_TEXT] 効果2：なし\nをランダムな効果で上書きします。", screen);
        Assert.NotEqual(0, Sword.OP2);
        Assert.Equal(1, Sword.OP1);
        Assert.Contains(string.Format(GSD.OP_LIST_GL[Sword.OP2], Sword.OP2VALUE) + "\nが付与されました！", screen);
        Assert.Equal(1, Stones("1005"));
    }

    [Fact]
    public void RebuildChangesOnlyTheValueOfAFilledSlot()
    {
        StartWithSword();
        GSD.ITEM_INV_ADD("1008", 2);
        // Stone 1008 in mode 2 only rerolls a filled slot. The empty slot 1 is refused without
        // spending, and slot 0 gets a new value between 1 and option 1's STRONG_LIMIT.
        var screen = RefineBag(2) + Play.Do("tap RSEL1 RENSEI_IMG_BTNSCRIPT.SELECT btnno=1", "tap R_OKBTN EQ_RENSEI_SCRIPT.RENSEI");
        Assert.Contains("効果が付与されていません。", screen);
        Assert.Equal(2, Stones("1008"));
        Play.Do("tap RSEL0 RENSEI_IMG_BTNSCRIPT.SELECT btnno=0", "tap R_OKBTN EQ_RENSEI_SCRIPT.RENSEI");
        Assert.Equal(1, Sword.OP1);
        Assert.InRange(Sword.OP1VALUE, 1, GSD.OP_LIMIT_LIST_GL[1].STRONG_LIMIT);
        Assert.Equal(1, Stones("1008"));
    }

    [Fact]
    public void RefineWithNoSlotChosenAsksForOne()
    {
        StartWithSword();
        GSD.ITEM_INV_ADD("1005", 1);
        // Asking for the confirm window with no slot chosen shows the prompt and leaves R_WND_GL
        // closed.
        var screen = RefineBag(1) + Play.Do("tap R_OKBTN EQ_RENSEI_SCRIPT.RENSEI_OKWINDOW");
        Assert.Contains("効果枠が選択されていません。", screen);
        Assert.False(GSD.R_WND_GL.ActiveInHierarchy);
    }

    // Job 24
    [Fact]
    public void RankUpSpendsStoneAndScrollsAndRaisesTheRank()
    {
        StartWithSword();
        GSD.ITEM_INV_ADD("1006", 1);
        GSD.ITEM_INV_ADD("1011", 2);
        GSD.ITEM_INV_ADD("1010", 1);
        GSD.EQP_BASE = 90;   // + 2 scrolls = 100 %
        // Two scrolls show +10 % with guard on the label, and the base 90 % and the 100 % total
        // both show. The stone, scrolls and guard are all used up.
        var screen = RefineBag(3) + Play.Do("tap UPPLUS EQRankupScript.UpPushPlus", "tap UPPLUS EQRankupScript.UpPushPlus",
            "tap GUARDPLUS EQRankupScript.GuardPushPlus", "tap EQPBTN EQRankupScript.EQPWindow", "tap EQPOK EQRankupScript.EQPOKFUNC");
        Assert.Contains("[rankuplabel_text] + 10 ％　破壊保護", screen);
        Assert.Contains("[RSUC_P_VALUE] 90.00％", screen);
        Assert.Contains("[EQPTextGroup/EQPSuccess] 成功確率：100％", screen);
        Assert.Contains("[EQPRESULTText] 下記のアイテムの強化に成功しました", screen);
        Assert.Equal(1, Sword.EQRANK);
        Assert.Empty(GSD.O_INV_LIST_GL);
    }

    [Fact]
    public void FailedRankUpDestroysTheItemUnlessGuarded()
    {
        StartWithSword();
        GSD.ITEM_INV_ADD("1006", 2);
        GSD.ITEM_INV_ADD("1010", 1);
        // A base of -1 makes every try fail. The first try is guarded and keeps the sword at rank
        // 0; the second is unguarded and destroys it, using up both stones and the guard.
        GSD.EQP_BASE = -1;
        var screen = RefineBag(3) + Play.Do("tap GUARDPLUS EQRankupScript.GuardPushPlus", "tap EQPBTN EQRankupScript.EQPWindow",
            "tap EQPOK EQRankupScript.EQPOKFUNC");
        Assert.Contains("[EQPRESULTText] 強化に失敗しましたが保護されました", screen);
        Assert.Equal(0, Sword.EQRANK);
        screen = Play.Do(ViewEq1, "tap EQPBTN EQRankupScript.EQPWindow", "tap EQPOK EQRankupScript.EQPOKFUNC");
        Assert.Contains("[EQPRESULTText] 強化に失敗し完全破壊されました", screen);
        Assert.Null(Sword);
        Assert.Empty(GSD.O_INV_LIST_GL);
    }

    [Fact]
    public void RankUpRefusesTheEquippedItem()
    {
        StartWithSword();
        GSD.ITEM_INV_ADD("1006", 1);
        // Row 2 is the equipped 6000, so the rank-up window does not open and the stone is kept.
        var screen = RefineBag(3) + Play.Do("tap EITEM2 InvSetTextScript.ShowDetailItem itemno=1 itemel=1",
            "tap EQPBTN EQRankupScript.EQPWindow");
        Assert.Contains("現在装備中のアイテムは選択出来ません。", screen);
        Assert.False(GSD.EQPWindow.ActiveInHierarchy);
        Assert.Equal(1, Stones("1006"));
    }
}
