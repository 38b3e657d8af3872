// Jobs 6-10: stages, monsters and drops, enemy attacks and status, death, skills in battle, chests.
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the game through Play.Start and Play.Do scripts of waits and taps, then checks the static
/// state in GSD, PLAYER_C and PLAYER_SLV_C and the "[path] text" lines that Play.Do returns. Each
/// test begins with a new start and often edits monster, stage or player values between steps to
/// force an outcome, such as monsters that never die or a bag with no room. Order matters: the
/// stage window is opened and a stage picked before the go button is tapped. Waits give timers,
/// spawns, drops and countdowns game time to run.
/// </summary>
public class BattleTests
{
    // A fresh start, then the stage window, a stage button and the go button, as a player taps them.
    static string StartAndGo(int stage)
    {
        // Returns the text of the whole tap sequence so callers can check it. The final 0.2 second
        // wait hands control back just after the trip starts.
        Play.Start();
        return Play.Do("wait 4", "tap STAGEBTN WindowScript.StageClick GameObjectName=STAGEWND",
            $"tap SPAGE1/STAGE_{stage} STAGE_BTN_SCRIPT.StageBtnClick STAGE_NO={stage} STAGE_P_NO=0",
            "tap BottomWnd/StageGoBTN STAGE_GO_SCRIPT.SGo", "wait 0.2");
    }

    /// <summary>
    /// Counts items across every equipment bag, so a gain in any kind of bag shows as a rise.
    /// </summary>
    static int Bag() => GSD.E_INV_LIST_LIST_GL.Sum(l => l.Count);

    [Fact]
    public void StagePaysAndLevelsItsBossOpensTheNextStageAndTownBackLeaves()
    {
        Play.Start();
        // Each page move is checked by the localScale x of the page it should bring up.
        Play.Do("wait 4", "tap STAGEBTN WindowScript.StageClick GameObjectName=STAGEWND", "tap SPAGE_R STAGE_PAGE_MOVE.PMOVE_R");
        Assert.Equal(1, GSD.SPAGE_ARRAY[2].localScale.x);
        Play.Do("tap SPAGE_L STAGE_PAGE_MOVE.PMOVE_L");
        Assert.Equal(1, GSD.SPAGE_ARRAY[1].localScale.x);
        // Eight seconds lets the first fight finish, so the field counter reads 2 of 20 and gold
        // and experience have been paid.
        var screen = Play.Do("tap SPAGE1/STAGE_1 STAGE_BTN_SCRIPT.StageBtnClick STAGE_NO=1 STAGE_P_NO=0",
            "tap BottomWnd/StageGoBTN STAGE_GO_SCRIPT.SGo", "wait 8");
        Assert.Contains("[BottomWnd/StageName] のどかな平原", screen);
        Assert.Contains("[FIELDNAME] のどかな平原 2 / 20", screen);
        Assert.True(PLAYER_C.PL_GOLD > -1000000120L && PLAYER_C.PL_EXP > 0);

        // With the field counter at 20 the stage is on its last field, so the boss spawns and is
        // beaten within the 30 second wait. With 130 experience, that kill brings the level-up the
        // next asserts look for.
        PLAYER_C.PL_EXP = 130;
        GSD.STAGE_LIST_GL[0].FIELD_CNT = 20;
        screen = Play.Do("wait 30");
        Assert.Contains("ボスが出現しました！", screen);
        Assert.Contains("ボスの討伐に成功！", screen);
        Assert.Contains("レベルが", screen);
        // Each level past 1 gave one status point and none were spent, so level 5, for example,
        // holds 4 points.
        Assert.Equal((int)PLAYER_C.PL_LV - 1, (int)PLAYER_C.PL_STATUSPOINT);
        Assert.Equal(1, GSD.STAGE_LIST_GL[0].S_CLEAR_FLG);
        Assert.Equal(2, (int)GSD.STAGE_NO_GL);
        Assert.True(PLAYER_C.PL_LEGACY >= 1 && PLAYER_C.PL_ORBK >= 2);

        // Going back to town resets the stage number to 0, hides the field display and removes
        // every spawned MOB_ object.
        Play.Do("tap TOWNBTN STAGE_GO_SCRIPT.TownBackWNDON", "tap TownBackWND/OKBTN TownBackScript.TGo", "wait 1");
        Assert.Equal(0, (int)GSD.STAGE_NO_GL);
        Assert.False(GSD.FIELD_GUI.ActiveInHierarchy);
        Assert.DoesNotContain(GSD.MOB_GROUP.transform.Cast<Transform>(), t => t.name.StartsWith("MOB_"));
        Play.Do("tap STAGEBTN WindowScript.StageClick GameObjectName=STAGEWND");
        // Clearing stage 1 opens stage 2, whose STAGE_2h object is scaled to 0, while STAGE_3h
        // still shows at scale 1.
        Assert.Equal(0, GameObject.Find("STAGE_2h").transform.localScale.x);
        Assert.Equal(1, GameObject.Find("STAGE_3h").transform.localScale.x);
    }

    // A boss hits twice on about half of its attacks, not on every attack after its first double.
    [Fact]
    public void BossHitsTwiceOnlySometimes()
    {
        StartAndGo(1);
        // Monsters of area 1 with element 2, the element the sampling below checks for, get huge
        // HP and no attack. The boss then lives through every sample without hurting the player.
        foreach (var m in GSD.MOBDIC.Where(m => m.MOB_AREA == 1 && m.MOB_ELEM == 2)) { m.MOB_BASE_HP = 1000000000; m.MOB_ATK = 0; }
        GSD.STAGE_LIST_GL[0].FIELD_CNT = 20;
        // atkcountelem is private, so it is read by reflection from the MobMainScript on the
        // spawned monster.
        var count = typeof(MobMainScript).GetField("atkcountelem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        var counts = new List<int>();
        // 600 steps of 0.1 seconds sample the count over about 60 seconds of fighting.
        for (int i = 0; i < 600; i++)
        {
            Play.Do("wait 0.1");
            var boss = GSD.MOB_GROUP.transform.Cast<Transform>().FirstOrDefault(t => t.name.StartsWith("MOB_"));
            if (boss != null && GSD.MOBC_GL.MOB_ELEM == 2) counts.Add((int)count.GetValue(boss.GetComponent<MobMainScript>()));
        }
        // After the first sample that reads 2, some later sample must read 1, so the count falls
        // back after a double hit. A run that never doubles leaves nothing after SkipWhile and
        // fails.
        Assert.Contains(1, counts.SkipWhile(c => c != 2));
    }

    [Fact]
    public void GoWithNoStagePickedStaysInTown()
    {
        Play.Start();
        Play.Do("wait 4", "tap STAGEBTN WindowScript.StageClick GameObjectName=STAGEWND",
            "tap SPAGE1/STAGE_0 STAGE_BTN_SCRIPT.StageBtnClick STAGE_NO=0 STAGE_P_NO=0",
            "tap BottomWnd/StageGoBTN STAGE_GO_SCRIPT.SGo", "wait 2");
        // Stage 0 picks nothing, so going leaves the stage flag at 0, keeps the stage window open
        // and leaves M_POPFLG false.
        Assert.Equal(0, (int)GSD.STAGE_FLG_GL);
        Assert.True(GSD.STAGEWND.ActiveInHierarchy);
        Assert.False(GSD.M_POPFLG);
    }

    [Fact]
    public void MonsterHitsPoisonAndStunWhileRegenAndBuffTimersRun()
    {
        Play.Start();
        Play.Do("wait 4");
        // Low HP lets regeneration show. The 2-second EXP boost and second heal timers run out
        // during the 5.5 second wait, and each is shown at 1 second on its way down.
        PLAYER_C.PL_NOW_HP = 100;
        PLAYER_C.PL_EXPUP_S = 2;
        GSD.HEAL_TIME[1] = 2;
        var screen = Play.Do("wait 5.5");
        Assert.True(PLAYER_C.PL_NOW_HP > 100);
        Assert.Contains("[EXPMAG/Times]  1秒", screen);
        Assert.Contains("[HEAL2OBJ/Times] 1 秒", screen);
        Assert.False(GSD.EXPUP_FLG || GSD.HEAL_FLG[1]);

        // The stage's monsters always hit, never die, and poison with every attack.
        foreach (var m in GSD.MOBDIC.Where(m => m.MOB_AREA == 1))
        {
            // MOB_ATK_ELEM 1 gives the poison hit. It is set to 2 further down to get the stun
            // text.
            m.MOB_ATK_ELEM = 1; m.MOB_ATK_PER = 100; m.MOB_HIT = 1000; m.MOB_BASE_HP = 1000000;
        }
        // 400 HP lasts through five seconds of sure hits, and an end below 370 shows at least 30
        // lost to hits and poison.
        PLAYER_C.PL_NOW_HP = 400;
        Play.Do("tap STAGEBTN WindowScript.StageClick GameObjectName=STAGEWND",
            "tap SPAGE1/STAGE_1 STAGE_BTN_SCRIPT.StageBtnClick STAGE_NO=1 STAGE_P_NO=0",
            "tap BottomWnd/StageGoBTN STAGE_GO_SCRIPT.SGo", "wait 5");
        Assert.True(GSD.POISON_FLG);
        Assert.Equal(1, GSD.PLICON[0].localScale.x);
        Assert.True(PLAYER_C.PL_NOW_HP < 370);

        foreach (var m in GSD.MOBDIC.Where(m => m.MOB_AREA == 1)) m.MOB_ATK_ELEM = 2;
        // The changed attack needs a new trip, so the player goes back to town and out to stage 1
        // again.
        screen = Play.Do("tap TOWNBTN STAGE_GO_SCRIPT.TownBackWNDON", "tap TownBackWND/OKBTN TownBackScript.TGo", "wait 1",
            "tap STAGEBTN WindowScript.StageClick GameObjectName=STAGEWND",
            "tap SPAGE1/STAGE_1 STAGE_BTN_SCRIPT.StageBtnClick STAGE_NO=1 STAGE_P_NO=0",
            "tap BottomWnd/StageGoBTN STAGE_GO_SCRIPT.SGo", "wait 5");
        Assert.Contains("DMText] Stan", screen);
    }

    [Fact]
    public void DeathRevivesByButtonByTownOrByCountdown()
    {
        StartAndGo(1);
        // Dying at field 15 and tapping OK revives the player 10 fields back, at 5, with HP
        // refilled to NOW_STATUS_GET("HP").
        GSD.STAGE_LIST_GL[0].FIELD_CNT = 15;
        PLAYER_C.PL_NOW_HP = 0;
        var screen = Play.Do("wait 0.5");
        Assert.Contains("死亡するとフィールド数が10戻った状態で復活します。", screen);
        Assert.True(GSD.DEADWND.ActiveInHierarchy);
        Play.Do("tap DEADWND/OKBTN DeadScript.DEAD_CLOSE", "wait 0.2");
        Assert.False(GSD.DEADWND.ActiveInHierarchy || GSD.DEAD_FLG);
        Assert.Equal(5, GSD.STAGE_LIST_GL[0].FIELD_CNT);
        Assert.Equal(GSD.NOW_STATUS_GET("HP"), (int)PLAYER_C.PL_NOW_HP);

        GSD.STAGE_LIST_GL[0].FIELD_CNT = 15;
        PLAYER_C.PL_NOW_HP = 0;
        // The town button also revives the player and ends the stage, and the field count is still
        // cut by 10.
        Play.Do("wait 0.5", "tap DEADWND/TOWNBTN DeadScript.RETURN_TOWN", "wait 0.2");
        Assert.False(GSD.DEADWND.ActiveInHierarchy || GSD.DEAD_FLG);
        Assert.Equal(0, (int)GSD.STAGE_NO_GL);
        Assert.Equal(5, GSD.STAGE_LIST_GL[0].FIELD_CNT);

        Play.Do("tap STAGEBTN WindowScript.StageClick GameObjectName=STAGEWND",
            "tap SPAGE1/STAGE_1 STAGE_BTN_SCRIPT.StageBtnClick STAGE_NO=1 STAGE_P_NO=0",
            "tap BottomWnd/StageGoBTN STAGE_GO_SCRIPT.SGo", "wait 0.2");
        // With no tap, the 32 second wait covers the whole countdown, whose last shown second is
        // 1. The automatic revive leaves the field count at 1.
        PLAYER_C.PL_NOW_HP = 0;
        screen = Play.Do("wait 32");
        Assert.Contains("[DEADWND/HUKKATSU] 自動復活まであと 1 秒", screen);
        Assert.False(GSD.DEADWND.ActiveInHierarchy || GSD.DEAD_FLG);
        Assert.Equal(1, GSD.STAGE_LIST_GL[0].FIELD_CNT);
    }

    [Fact]
    public void NoHpInTownKeepsThePlayerAlive()
    {
        Play.Start();
        Play.Do("wait 4");
        // In town, zero HP is not death: 1.2 seconds of regeneration lifts it into the 1 to 11
        // range.
        PLAYER_C.PL_NOW_HP = 0;
        Play.Do("wait 1.2");
        Assert.InRange((int)PLAYER_C.PL_NOW_HP, 1, 11);
        Assert.False(GSD.DEAD_FLG || GSD.DEADWND.ActiveInHierarchy);
    }

    [Fact]
    public void SkillsSpendTpToHitTheMonsterHealAndBuff()
    {
        StartAndGo(1);
        Play.Do("wait 1.5");
        // From 10 TP, attack skill 1 leaves 7 or 8 and spawns no S_ATK2 object.
        PLAYER_C.PL_NOW_TP = 10;
        Play.Do("tap ASKILL_1 SkillPushScript.SkillPush SELEM=0 SNO=0");
        Assert.InRange((int)PLAYER_C.PL_NOW_TP, 7, 8);
        Assert.DoesNotContain(GSD.MOB_GROUP.transform.Cast<Transform>(), t => t.name.StartsWith("S_ATK2"));

        // From 100 HP the first heal skill adds more than 10 and shows a "+" damage text.
        PLAYER_C.PL_NOW_HP = 100;
        var screen = Play.Do("tap HSKILL_1 SkillPushScript.SkillPush SELEM=1 SNO=0");
        Assert.True(PLAYER_C.PL_NOW_HP > 110);
        Assert.Contains("DMText] +", screen);

        // Heal skills 2 and 3 are learned at level 1 and TP is refilled before each, so both buffs
        // start. After 1.5 seconds their timers read 30 and 60 seconds.
        PLAYER_SLV_C.S_HL_ARRAY[1] = 1;
        PLAYER_SLV_C.S_HL_ARRAY[2] = 1;
        PLAYER_C.PL_NOW_TP = 25;
        Play.Do("tap HSKILL_2 SkillPushScript.SkillPush SELEM=1 SNO=1");
        PLAYER_C.PL_NOW_TP = 25;
        screen = Play.Do("tap HSKILL_3 SkillPushScript.SkillPush SELEM=1 SNO=2", "wait 1.5");
        Assert.Contains("[HSKILL_2/Lv] Lv.1", screen);
        Assert.Contains("[HEAL1OBJ/Times] 30 秒", screen);
        Assert.Contains("[HEAL2OBJ/Times] 60 秒", screen);
        Assert.True(GSD.HEAL_FLG[0] && GSD.HEAL_FLG[1]);
    }

    [Fact]
    public void SkillsRefuseWithoutTpWhileStunnedOrUnlearned()
    {
        StartAndGo(1);
        Play.Do("wait 1.5");
        // With 0 TP the skill shows the TP message and spawns nothing.
        PLAYER_C.PL_NOW_TP = 0;
        var screen = Play.Do("tap ASKILL_1 SkillPushScript.SkillPush SELEM=0 SNO=0");
        Assert.Contains("TPが足りません", screen);
        Assert.DoesNotContain(GSD.MOB_GROUP.transform.Cast<Transform>(), t => t.name.StartsWith("S_ATK2"));

        // Attack skill 2 is not learned in a new game, so even with 25 TP no S_ATK3 appears.
        PLAYER_C.PL_NOW_TP = 25;
        Play.Do("tap ASKILL_2 SkillPushScript.SkillPush SELEM=0 SNO=1");
        Assert.DoesNotContain(GSD.MOB_GROUP.transform.Cast<Transform>(), t => t.name.StartsWith("S_ATK3"));

        // StanTime 3 outlasts the 1.1 second wait, so the heal skill is refused and HP does not go
        // above 100.
        GSD.StanTime = 3;
        PLAYER_C.PL_NOW_HP = 100;
        screen = Play.Do("wait 1.1", "tap HSKILL_1 SkillPushScript.SkillPush SELEM=1 SNO=0");
        Assert.Contains("スタン状態のためスキルを発動できません。", screen);
        Assert.True(PLAYER_C.PL_NOW_HP <= 100);
    }

    [Fact]
    public void ChestOkBagsItNgSellsItAndAutoPickupBagsDrops()
    {
        Play.Start();
        // CHEST_MAG is set to 200 before the trip, and the test needs at least two chests on the
        // field after 10 seconds.
        GSD.CHEST_MAG = 200;
        Play.Do("wait 4", "tap STAGEBTN WindowScript.StageClick GameObjectName=STAGEWND",
            "tap SPAGE1/STAGE_1 STAGE_BTN_SCRIPT.StageBtnClick STAGE_NO=1 STAGE_P_NO=0",
            "tap BottomWnd/StageGoBTN STAGE_GO_SCRIPT.SGo", "wait 10");
        // look returns one "[CHESTGROUP] name" line per chest. The prefix is cut off to get names
        // that can be tapped.
        var chests = Play.Do("look CHESTGROUP").Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Substring("[CHESTGROUP] ".Length)).ToList();
        Assert.True(chests.Count >= 2);

        long gold = PLAYER_C.PL_GOLD;
        int bag = Bag();
        // OK bags the chest's item: the bag grows by one, gold from kills in the meantime stays
        // under 100, and the chest window closes.
        var screen = Play.Do($"tap CHESTGROUP/{chests[0]} ChestScript.ChestClick", "tap D_okBTN ChestScript.OK", "wait 0.1");
        Assert.Contains("/D_itemname] ", screen);
        Assert.Equal(bag + 1, Bag());
        Assert.True(PLAYER_C.PL_GOLD - gold < 100);
        Assert.Empty(GSD.CHESTWGROUP_GL.transform.Cast<Transform>());

        Play.Do($"tap CHESTGROUP/{chests[1]} ChestScript.ChestClick");
        gold = PLAYER_C.PL_GOLD;
        // The price is read from the NG button's ChestScript before the tap. Selling instead
        // leaves the bag unchanged and raises gold by at least that price.
        long price = GameObject.Find("D_ngBTN").GetComponent<ChestScript>().cbc.D_F_GOLD;
        Play.Do("tap D_ngBTN ChestScript.NG", "wait 0.1");
        Assert.Equal(bag + 1, Bag());
        Assert.True(PLAYER_C.PL_GOLD - gold >= price);

        // Auto pickup needs a pet, so one is added first. With pickup on, drops go straight into
        // the bag with a message, and the chest count stays where it was.
        GSD.PET_INV_GL.Add(new PET_INV_C(0, 1, 3, 10, 0, 0, 1));
        int left = GSD.CHESTGROUP_GL.transform.Cast<Transform>().Count();
        screen = Play.Do("tap EQAUTOGET/EAON EQAutoGetChangeScript.EQA_CHANGE elem=1", "wait 8");
        Assert.Equal(1, PLAYER_C.PL_EQAUTO_GET);
        Assert.Contains("獲得:", screen);
        Assert.True(Bag() > bag + 1);
        Assert.Equal(left, GSD.CHESTGROUP_GL.transform.Cast<Transform>().Count());
    }

    [Fact]
    public void ChestNotTappedIsGoneThirtySecondsAfterItDropsAndAllGoInTown()
    {
        StartAndGo(1);
        GSD.CHEST_MAG = 200;
        // Up to 300 steps of 0.1 seconds wait for the first chest, so it is found within 0.1
        // seconds of its drop.
        for (int i = 0; i < 300 && GSD.CHESTGROUP_GL.transform.Cast<Transform>().Count() == 0; i++) Play.Do("wait 0.1");
        var chest = GSD.CHESTGROUP_GL.transform.Cast<Transform>().First();
        // A destroyed Unity object compares equal to null, so the chest still exists at 29.5
        // seconds and is gone one second later.
        Play.Do("wait 29.5");
        Assert.True(chest != null);
        Play.Do("wait 1");
        Assert.True(chest == null);

        // Chests dropped later are still on the field, and going to town clears all of them.
        Assert.NotEmpty(GSD.CHESTGROUP_GL.transform.Cast<Transform>());
        Play.Do("tap TOWNBTN STAGE_GO_SCRIPT.TownBackWNDON", "tap TownBackWND/OKBTN TownBackScript.TGo", "wait 1");
        Assert.Empty(GSD.CHESTGROUP_GL.transform.Cast<Transform>());
    }

    [Fact]
    public void ChestAndAutoPickupRefuseWhenDeadBagFullOrNoPet()
    {
        Play.Start();
        GSD.CHEST_MAG = 200;
        // Without a pet, turning on auto pickup shows the pet message and PL_EQAUTO_GET stays 0.
        var screen = Play.Do("wait 4", "tap EQAUTOGET/EAON EQAutoGetChangeScript.EQA_CHANGE elem=1");
        Assert.Contains("ペットを1匹以上連れている必要があります。", screen);
        Assert.Equal(0, PLAYER_C.PL_EQAUTO_GET);

        Play.Do("tap STAGEBTN WindowScript.StageClick GameObjectName=STAGEWND",
            "tap SPAGE1/STAGE_1 STAGE_BTN_SCRIPT.StageBtnClick STAGE_NO=1 STAGE_P_NO=0",
            "tap BottomWnd/StageGoBTN STAGE_GO_SCRIPT.SGo", "wait 6");
        var chest = GSD.CHESTGROUP_GL.transform.Cast<Transform>().First().name;
        // While DEAD_FLG is set, tapping a chest opens no window. The flag is cleared again before
        // the next tap.
        GSD.DEAD_FLG = true;
        Play.Do($"tap CHESTGROUP/{chest} ChestScript.ChestClick");
        GSD.DEAD_FLG = false;
        Assert.Empty(GSD.CHESTWGROUP_GL.transform.Cast<Transform>());

        // A bag size of 0 leaves no room, so OK shows the no-space message, nothing is bagged and
        // the chest window stays open.
        PLAYER_C.PL_EQINVSIZE = 0;
        int bag = Bag();
        screen = Play.Do($"tap CHESTGROUP/{chest} ChestScript.ChestClick", "tap D_okBTN ChestScript.OK", "wait 0.1");
        Assert.Contains("に空きがありません。", screen);
        Assert.Equal(bag, Bag());
        Assert.Single(GSD.CHESTWGROUP_GL.transform.Cast<Transform>());
    }
}
