// Jobs 11-17: status points, skills, records, settings, rebirth, pets, artifacts.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests the menus that change the character: status and skill points, records, settings, rebirth,
/// pets and artifacts. Each test calls Ready for a new game with 4 seconds of play, sets player
/// values directly, and taps through the windows with Play.Do. It then checks both the returned
/// screen lines and the static state. Several tests restart with Play.Start(again: true) to show
/// that a change was saved and comes back on load.
/// </summary>
public class CharacterTests
{
    const string Pet0 = "PETWND/PETPANEL/ScrollView/Viewport/Content/PETITEM0/";
    const string Pet1 = "PETWND/PETPANEL/ScrollView/Viewport/Content/PETITEM1/";

    static void Ready()
    {
        Play.Start();
        Play.Do("wait 4");
    }

    /// <summary>
    /// Names the objects under PET_1. An empty result means no pet is out on the field.
    /// </summary>
    static string[] FieldPets() =>
        GameObject.Find("PET_1").transform.Cast<Transform>().Select(t => t.gameObject.name).ToArray();

    [Fact]
    public void StatusPointRaisesShownStatsAndSurvivesRestart()
    {
        Ready();
        // One point raises STR from 1 to 2 and ATK with it, and the status panel shows the new
        // ATK.
        PLAYER_C.PL_STATUSPOINT = 1;
        int atk = GSD.NOW_STATUS_GET("ATK");
        var screen = Play.Do("tap MENUBTN WindowScript.SlideLeft GameObjectName=MENUWND",
            "tap STBTN WindowScript.SlideLeft GameObjectName=STATUSSETWND",
            "tap STATUSSETWND/STRUP StatusLvUpScript.UP SNO=0");
        Assert.Contains("[STATUSSETWND/STR_V] 2", screen);
        Assert.Contains("[StatusPoint] 0", screen);
        Assert.True(GSD.NOW_STATUS_GET("ATK") > atk);
        Assert.Contains("[STATUSPANEL/ATK_V] " + GSD.NOW_STATUS_GET("ATK"), screen);

        // The restart reloads saved data, so STR 2 comes back in BSLIST_GL[0] and shows in both
        // windows.
        var again = Play.Start(again: true);
        Assert.Equal(2, GSD.BSLIST_GL[0].VALUE);
        Assert.Contains("[STATUSSETWND/STR_V] 2", again);
        Assert.Contains("[STATUSPANEL/STR_V] 2", again);
    }

    [Fact]
    public void StatusUpWithoutPointsIsRefused()
    {
        Ready();
        // A new game has no status points, so the tap is refused and STR stays at 1.
        var screen = Play.Do("tap MENUBTN WindowScript.SlideLeft GameObjectName=MENUWND",
            "tap STBTN WindowScript.SlideLeft GameObjectName=STATUSSETWND",
            "tap STATUSSETWND/STRUP StatusLvUpScript.UP SNO=0");
        Assert.Contains("ステータスポイントが不足しています。", screen);
        Assert.Equal(1, GSD.BSLIST_GL[0].VALUE);
    }

    [Fact]
    public void SkillLevelUpShowsNewValuesAndSurvivesRestart()
    {
        Ready();
        // One skill point raises SKILL2_0 to level 1, which adds 50 to max HP on the status panel.
        PLAYER_C.PL_SKILLPOINT = 1;
        int hp = GSD.NOW_STATUS_GET("HP");
        var screen = Play.Do("tap MENUBTN WindowScript.SlideLeft GameObjectName=MENUWND",
            "tap SKBTN SkillBtnScript.SKBTN_CLICK",
            "tap SKILLPANEL/ScrollView/Viewport/Content/SKILL2_0/UP SkillLvUpScript.SkillLvUp SKILL_ELEM=2 SKILL_NO=0",
            "tap STBTN StatusBtnScript.STBTN_CLICK");
        Assert.Contains("[SKILLPANEL/ScrollView/Viewport/Content/SKILL2_0/Lv] Lv.1", screen);
        Assert.Contains("[SKILLPANEL/ScrollView/Viewport/Content/SKILL2_0/Power] +50", screen);
        Assert.Contains("[SKILLPANEL/SkillPoint] 0", screen);
        Assert.Contains("[STATUSPANEL/HP_V] " + (hp + 50), screen);

        var again = Play.Start(again: true);
        // SKILL2_0's level is kept in S_PS_ARRAY[0].
        Assert.Equal(1, PLAYER_SLV_C.S_PS_ARRAY[0]);
        Assert.Contains("[SKILLPANEL/ScrollView/Viewport/Content/SKILL2_0/Lv] Lv.1", again);
    }

    [Fact]
    public void SkillWithoutPointsOrAtItsCapIsRefused()
    {
        Ready();
        const string up = "tap SKILLPANEL/ScrollView/Viewport/Content/SKILL1_2/UP SkillLvUpScript.SkillLvUp SKILL_ELEM=1 SKILL_NO=2";
        Play.Do("tap MENUBTN WindowScript.SlideLeft GameObjectName=MENUWND", "tap SKBTN SkillBtnScript.SKBTN_CLICK");
        // A new game has no skill point, so the first tap is refused.
        Assert.Contains("スキルポイントが不足しています。", Play.Do(up));

        PLAYER_C.PL_SKILLPOINT = 1;
        // At level 30 the cap refuses the tap, and neither the level nor the point changes.
        PLAYER_SLV_C.S_HL_ARRAY[2] = 30;
        Assert.Contains("レベルアップの限界値です。", Play.Do(up));
        Assert.Equal(30, PLAYER_SLV_C.S_HL_ARRAY[2]);
        Assert.Equal(1, (int)PLAYER_C.PL_SKILLPOINT);
    }

    [Fact]
    public void RecordsShowThePlayersCounters()
    {
        Ready();
        // 3725 seconds is 1 hour, 2 minutes and 5 seconds, and the record shows two-digit hours
        // and minutes.
        PLAYER_C.PL_TIME = 3725;
        PLAYER_C.PL_MOB_COUNTER = 14;
        PLAYER_C.PL_RC = 2;
        var screen = Play.Do("tap MENUBTN WindowScript.SlideLeft GameObjectName=MENUWND",
            "tap ACBTN AchieveBtnScript.ACBTN_CLICK");
        Assert.Contains("[l01_V] 01 時間 02 分 ", screen);
        Assert.Contains("[l02_V] 14", screen);
        Assert.Contains("[l07_V] 2", screen);
    }

    [Fact]
    public void SettingsChangeVolumeAndLightModeAndSurviveRestart()
    {
        Ready();
        // One BGM step down shows 0.9. The settings window is closed by its slide-right tap.
        var screen = Play.Do("tap SETBTN WindowScript.SlideLeft GameObjectName=SETTINGWND",
            "tap SETTINGWND/BGMM SettingScript.BGM_M",
            "tap SETTINGWND/SEP SettingScript.SE_P",
            "tap SETTINGWND/KON SettingScript.KEIRYOU_ON",
            "tap SETCLOSE WindowScript.SlideRight GameObjectName=SETTINGWND");
        Assert.Contains("[SETTINGWND/BGMVALUE] 0.9", screen);
        Assert.Equal(1f, PLAYER_C.SE_V);  // already at the top: stays there
        Assert.False(GSD.SETTINGWND.ActiveInHierarchy);

        // After the restart the saved BGM volume is applied to mainaudio, and the light mode
        // setting is kept as KEIRYOU 1.
        Play.Start(again: true);
        Play.Do("wait 4");
        Assert.Equal(0.9f, PLAYER_C.BGM_V, 3);
        Assert.Equal(0.9f, GSD.mainaudio.volume, 3);
        Assert.Equal(1, PLAYER_C.KEIRYOU);
    }

    [Fact]
    public void RebirthPaysTheShownRewardAndResets()
    {
        Ready();
        PLAYER_C.PL_LV = 70;
        PLAYER_C.PL_ACC_STAGE = 12;
        // MATERIAL_ADD supplies the materials rebirth costs; without them it is refused, as the
        // next test shows.
        GSD.MATERIAL_ADD(100);
        GSD.BSLIST_GL[0].VALUE = 5;
        PLAYER_C.PL_STATUSPOINT = 3;
        PLAYER_SLV_C.S_ATK_ARRAY[2] = 4;
        GSD.STAGE_LIST_GL[0].S_CLEAR_FLG = 1;
        var screen = Play.Do("tap GENBTN GenerationsScript.GenWindowOpen",
            "tap GENERATIONSWND/TIPS2 GenerationsScript.GenTipsOpen ButtonNo=1");
        // 5 levels past 65 give 4 points, times 12 stages / 6: 65 + 8.
        Assert.Contains("[GetLegacyStoneC] レガシーストーン x 73", screen);

        // Rebirth pays the 73 stones and leaves PL_SOUL at 0. It resets level, status, skills and
        // stage clears, counts one rebirth in PL_RC, gives one each of 0036 and 1020, and closes
        // the window.
        Play.Do("tap GEN_WND_2/OK GenerationsScript.GENERATIONS_FUNC ButtonNo=1");
        Assert.Equal(73, (int)PLAYER_C.PL_LEGACY);
        Assert.Equal(0, (int)PLAYER_C.PL_SOUL);
        Assert.Equal(1, (int)PLAYER_C.PL_LV);
        Assert.Equal(1, (int)PLAYER_C.PL_RC);
        Assert.Equal(1, GSD.BSLIST_GL[0].VALUE);
        Assert.Equal(0, (int)PLAYER_C.PL_STATUSPOINT);
        Assert.Equal(0, PLAYER_SLV_C.S_ATK_ARRAY[2]);
        Assert.Equal(0, GSD.STAGE_LIST_GL[0].S_CLEAR_FLG);
        Assert.Equal(1, GSD.C_COUNT_CHECK("0036"));
        Assert.Equal(1, GSD.OTHERITEM_COUNT_CHECK("1020"));
        Assert.False(GSD.GENERATIONSWND.ActiveInHierarchy);
    }

    [Fact]
    public void RebirthWithoutMaterialsIsRefused()
    {
        Ready();
        // Level 70 alone is not enough: without materials the level and legacy stones stay
        // unchanged.
        PLAYER_C.PL_LV = 70;
        var screen = Play.Do("tap GENBTN GenerationsScript.GenWindowOpen",
            "tap GENERATIONSWND/TIPS2 GenerationsScript.GenTipsOpen ButtonNo=1",
            "tap GEN_WND_2/OK GenerationsScript.GENERATIONS_FUNC ButtonNo=1");
        Assert.Contains("素材が不足しています。", screen);
        Assert.Equal(70, (int)PLAYER_C.PL_LV);
        Assert.Equal(0, (int)PLAYER_C.PL_LEGACY);
    }

    [Fact]
    public void FirstPetIsFedTakenToTheFieldReleasedAndDeleted()
    {
        Ready();
        // The pet window shows info panel 6 first, and it is closed before the pet rows are
        // tapped.
        var screen = Play.Do("tap PETBTN WindowScript.SlideLeft GameObjectName=PETWND", "wait 1",
            "tap INFO6 infoScript.INFOCLOSE INFONO=6");
        Assert.Contains("[" + Pet0 + "PetName] スライムLv.1", screen);

        // Feeding from Lv.1 to Lv.2 costs all 5 cloth. The pet is then set, and it shows as
        // PETOBJECT0 once the stage starts.
        PLAYER_C.PL_CLOTH = 5;
        screen = Play.Do("tap " + Pet0 + "PetLvup PetScript.PETLVUP_FUNC", "tap " + Pet0 + "PetSelect PetScript.PETSELECT_FUNC",
            "tap PETCLOSE WindowScript.SlideRight GameObjectName=PETWND",
            "tap STAGEBTN WindowScript.StageClick GameObjectName=STAGEWND",
            "tap STAGE1 STAGE_BTN_SCRIPT.StageBtnClick STAGE_NO=1", "tap SGO STAGE_GO_SCRIPT.SGo", "wait 1");
        Assert.Contains("[" + Pet0 + "PetName] スライムLv.2", screen);
        Assert.Equal(0, (int)PLAYER_C.PL_CLOTH);
        Assert.Equal(1, GSD.PET_INV_GL[0].PET_SET_FLG);
        Assert.Equal(new[] { "PETOBJECT0" }, FieldPets());

        // Releasing takes the pet off the field, and after that it can be deleted. The deletion
        // still holds after a restart.
        Play.Do("tap PETBTN WindowScript.SlideLeft GameObjectName=PETWND", "wait 1",
            "tap " + Pet0 + "PetSelectRelease PetScript.PETRELEASE_FUNC");
        Assert.Empty(FieldPets());
        Play.Do("tap " + Pet0 + "PetIcon PetScript.PETDELETE_FUNC", "tap PETDELETEWND/OK PetScript.PETDELOK");
        Assert.Empty(GSD.PET_INV_GL);
        Play.Start(again: true);
        Assert.Empty(GSD.PET_INV_GL);
    }

    [Fact]
    public void PetWithoutFoodOverTheCageOrInUseIsRefused()
    {
        Ready();
        // The first pet is set and the second is not. With no food, the cage full with one pet,
        // and the first pet in use, all three taps are refused and nothing changes.
        GSD.PET_INV_GL.Add(new PET_INV_C(0, 1, 3, 10, 0, 0, 1));
        GSD.PET_INV_GL.Add(new PET_INV_C(1, 1, 3, 10, 0, 0, 0));
        Play.Do("tap PETBTN WindowScript.SlideLeft GameObjectName=PETWND", "wait 1");
        Assert.Contains("エサとなる素材が足りません。", Play.Do("tap " + Pet0 + "PetLvup PetScript.PETLVUP_FUNC"));
        Assert.Contains("ペットはこれ以上連れていけません。", Play.Do("tap " + Pet1 + "PetSelect PetScript.PETSELECT_FUNC"));
        Assert.Contains("選択中のペットは逃がすことができません。",
            Play.Do("tap " + Pet0 + "PetIcon PetScript.PETDELETE_FUNC", "tap PETDELETEWND/OK PetScript.PETDELOK"));
        Assert.Equal(1, GSD.PET_INV_GL[0].PETLV);
        Assert.Equal(0, GSD.PET_INV_GL[1].PET_SET_FLG);
        Assert.Equal(2, GSD.PET_INV_GL.Count);
    }

    [Fact]
    public void ArtifactWindowShowsOwnedArtifactsAndOkAppliesThem()
    {
        Ready();
        // ARTIFACT_LIST[2] is artitem3's count. A count of 2 shows as Lv.2 with ATK +2 and a white
        // icon, and the bonus applies after OK and closing.
        GSD.ARTIFACT_LIST[2] = 2;
        int atk = GSD.NOW_STATUS_GET("ATK");
        var screen = Play.Do("tap ARTBTN WindowScript.SlideLeft GameObjectName=ARTWND",
            "tap ART1/artitem3 ArtItemClickScript.artclick ARTITEM_NO=2");
        Assert.Contains("[ART1/artitem3/Count] 2", screen);
        Assert.Contains("[ArtItemName] 攻撃のアーティファクト Lv.2", screen);
        Assert.Contains("[ArtItemDetail] 攻撃力+2", screen);
        Assert.Equal(GSD.ColorGet("#FFFFFFFF"), GameObject.Find("ART1/artitem3").GetComponent<Image>().color);

        Play.Do("tap ART_GETWND/OKBTN ArtOKBtn.ART_WINDOWCLOSE", "tap ARTCLOSE WindowScript.SlideRight GameObjectName=ARTWND");
        Assert.Equal(atk + 2, GSD.NOW_STATUS_GET("ATK"));
        Assert.False(GSD.ARTWND.ActiveInHierarchy);
    }

    [Fact]
    public void ArtifactNotOwnedShowsNothing()
    {
        Ready();
        // Tapping artifact 0 after artitem3 leaves the name text empty and artifact 0's icon
        // black.
        GSD.ARTIFACT_LIST[2] = 1;
        Play.Do("tap ARTBTN WindowScript.SlideLeft GameObjectName=ARTWND",
            "tap ART1/artitem3 ArtItemClickScript.artclick ARTITEM_NO=2",
            "tap ART1/artitem1 ArtItemClickScript.artclick ARTITEM_NO=0");
        Assert.Equal("", GSD.AITEM_N_TXT.text);
        Assert.Equal(GSD.ColorGet("#000000FF"), GameObject.Find("ART1/artitem1").GetComponent<Image>().color);
    }
}
