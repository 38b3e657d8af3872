// Jobs 1-5 and 37: start, name entry, first notices, save and load, return bonus, exit.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Covers the first start, name entry, the opening notices, saving and loading, the return bonus
/// and exit. Each test starts from a fresh data folder and usually waits four seconds before
/// acting. Tests of saved state then restart with again: true so that the same folder is loaded.
/// EnterName and CloseNotice return what their taps printed, so refusal messages can be checked.
/// </summary>
public class StartTests
{
    const string Field = "ENTRYWND/PInputField/Text";

    static string EnterName(string name) =>
        Play.Do("set " + Field + " Text.text=" + name, "tap ENTRYWND/OKBTN EntryScript.EntryOK");

    static string CloseNotice(int no) => Play.Do($"tap INFO{no} infoScript.INFOCLOSE INFONO={no}");

    [Fact]
    public void FirstStartShowsVersionsAndGrantsStarterItems()
    {
        var screen = Play.Start() + Play.Do("wait 4");
        // SETUP_FLG and both version lines come from the first start; 1.4.0 is the version Play
        // handed the server.
        Assert.True(GSD.SETUP_FLG);
        Assert.Contains("[NowVar] 現在のバージョン：1.3.1", screen);
        Assert.Contains("[ServVar] 最新のバージョン：1.4.0", screen);
        // The starter grant is 30 of item 0001 plus three equipment pieces spread over the
        // equipment lists.
        Assert.Equal(30, GSD.C_INV_LIST_GL.Find(c => c.ID == "0001").COUNTv);
        Assert.Equal(3, GSD.E_INV_LIST_LIST_GL.Sum(l => l.Count));
        Assert.True(GSD.ENTRYWND.ActiveInHierarchy);
    }

    [Fact]
    public void NameEntryTakesAGoodName()
    {
        Play.Start();
        Play.Do("wait 4");
        EnterName("タロウ");
        Assert.Equal("タロウ", (string)PLAYER_C.PL_NAME);
        Assert.Equal("タロウ", EncryptScript.DecStr(PLAYER_C.PL_NAME_E));
        // On success, entry assigns an ID made of P and nine digits.
        Assert.Matches("^P[0-9]{9}$", PLAYER_C.PL_ID);
        Assert.False(GSD.ENTRYWND.ActiveInHierarchy);
        Assert.True(GSD.INFOLIST[0].ActiveInHierarchy);
    }

    [Fact]
    public void NameEntryRejectsBadNames()
    {
        Play.Start();
        Play.Do("wait 4");
        Assert.Contains("nonameは使えません。", EnterName("noname"));
        // Nine letters is one more than the eight allowed.
        Assert.Contains("プレイヤー名は8文字までです。", EnterName("ABCDEFGHI"));
        Assert.Contains("%や空白、カンマ等特殊な文字は使えません。", EnterName("Ta ro"));
        // A refused name leaves the name and ID empty and keeps the entry window open.
        Assert.Equal("", (string)PLAYER_C.PL_NAME);
        Assert.Equal("", PLAYER_C.PL_ID);
        Assert.True(GSD.ENTRYWND.ActiveInHierarchy);
    }

    [Fact]
    public void FirstNoticesPostThePlayerAndGiveTheFirstPet()
    {
        Play.Start();
        Play.Do("wait 4");
        EnterName("Hanako");
        CloseNotice(0);
        CloseNotice(1);
        // Closing notices 0 and 1 in turn brings up notice 2.
        Assert.True(GSD.INFOLIST[2].ActiveInHierarchy);
        CloseNotice(2);
        Play.Do("wait 1");
        // The one-second wait lets the post finish. Single fails if the player was posted twice,
        // and pname is checked after decrypting it.
        var row = Play.Server.Rows.Single(r => r["pno"] == PLAYER_C.PL_ID);
        Assert.Equal("Hanako", EncryptScript.DecStr(row["pname"]));
        Assert.Equal(AppC.GetInquiryKey(), row["inqno"]);
        Assert.Equal(1, GSD.FLG_LIST[0]);
        Play.Do("tap PETBTN WindowScript.SlideLeft GameObjectName=PETWND", "wait 1");
        // The first visit to the pet window shows notice 6, and closing it grants the first pet.
        Assert.True(GSD.INFOLIST[6].ActiveInHierarchy);
        CloseNotice(6);
        Assert.Single(GSD.PET_INV_GL);
        // The restart must load the single pet and not grant another one.
        Play.Start(again: true);
        Assert.Equal("Hanako", (string)PLAYER_C.PL_NAME);
        Assert.Single(GSD.PET_INV_GL);
    }

    [Fact]
    public void SecondStartRestoresThePlayer()
    {
        Play.Start();
        Play.Do("wait 4");
        EnterName("Jiro");
        CloseNotice(0);
        CloseNotice(1);
        CloseNotice(2);
        PLAYER_C.PL_GOLD = 5000L;
        PLAYER_C.PL_LV = 3;
        PLAYER_C.PL_GRASS = 7;
        GSD.ITEM_INV_ADD("0002", 2);
        PLAYER_C.PL_STATUSPOINT = 4;
        GSD.ARTIFACT_LIST[2] = 1;
        PLAYER_C.PL_SML_SAVE(); // as an artifact drop saves it
        Play.Do("wait 4");
        var screen = Play.Start(again: true) + Play.Do("wait 2");
        // Gold is printed with thousands separators, and the name line puts a full-width space
        // before the level.
        Assert.Contains("[GoldValue] 5,000", screen);
        Assert.Contains("[PlayerName] Jiro　 < Lv.3 >", screen);
        Assert.Equal(7, (int)PLAYER_C.PL_GRASS);
        Assert.Equal(2, GSD.C_INV_LIST_GL.Find(c => c.ID == "0002").COUNTv);
        Assert.Equal(1, GSD.FLG_LIST[0]);
        Assert.Equal(4, (int)PLAYER_C.PL_STATUSPOINT);
        Assert.Equal(1, GSD.ARTIFACT_LIST[2]);
        Assert.False(GSD.ENTRYWND.ActiveInHierarchy);
    }

    // A save written when the game had fewer skills loads, the newer skills at level 0.
    [Fact]
    public void SaveWithFewerSkillsLoads()
    {
        Play.Start();
        Play.Do("wait 4");
        // Each array is written with only two entries.
        PlayerPrefs.SetString("S_ATK_ARRAY", "2,1");
        PlayerPrefs.SetString("S_HL_ARRAY", "3,0");
        PlayerPrefs.SetString("S_PS_ARRAY", "4,0");
        PlayerPrefs.Save();
        Play.Start(again: true);
        Assert.Equal((2, 3, 4), (PLAYER_SLV_C.S_ATK_ARRAY[0], PLAYER_SLV_C.S_HL_ARRAY[0], PLAYER_SLV_C.S_PS_ARRAY[0]));
        // The last skill slot lies past the two saved entries, so it loads as 0.
        Assert.Equal(0, PLAYER_SLV_C.S_PS_ARRAY[GSD.SKILL_ALL_COUNT - 1]);
    }

    [Fact]
    public void ReturnAfterAWhileOffersTheExpBonus()
    {
        Play.Start();
        Play.Do("wait 6");
        Assert.False(GSD.CONGICON.ActiveInHierarchy);
        // tkey holds the last-seen time as DateTime.ToBinary text; moving it an hour back makes
        // the restart count an hour away.
        PlayerPrefs.SetString("tkey", DateTime.Now.AddSeconds(-3600).ToBinary().ToString());
        PlayerPrefs.Save();
        Play.Start(again: true);
        Play.Do("wait 3");
        Assert.True(GSD.CONGICON.ActiveInHierarchy);
        // An hour away yields at least 12 material points.
        Assert.True(PLAYER_C.PL_MATERIAL_POINT >= 12);
        long bonus = GSD.CONG_EXP_ADD, exp = PLAYER_C.PL_EXP_ALL;
        Assert.True(bonus > 0);
        Assert.Contains("EXP + " + bonus, Play.Do("tap CONGICON CongBtnScript.CONGWNDOPEN"));
        Play.Do("tap CONGWND/OKBTN CongBtnScript.CONGWNDCLOSE");
        // Closing the window adds the bonus once, and the restart after it shows the bonus was
        // saved.
        Assert.Equal(exp + bonus, (long)PLAYER_C.PL_EXP_ALL);
        Play.Start(again: true);
        Assert.Equal(exp + bonus, (long)PLAYER_C.PL_EXP_ALL);
    }

    [Fact]
    public void ExitEndsTheProgram()
    {
        Play.Start();
        // Command returns true while the game is running and false once ExitFunc has ended it.
        Assert.True(GameHost.Command("wait 1"));
        Assert.False(GameHost.Command("tap EXITWND/YESBTN ExitGame.ExitFunc"));
    }
}
