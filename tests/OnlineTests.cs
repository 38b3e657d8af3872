// Jobs 32-36: ranking, codes, review, share, reward video.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the online features through Play and checks printed screen text, static game state and
/// the rows held by Play.Server. Each test starts a fresh game, often entering a name through
/// Entered, then sends tap, set and wait commands. The ranking tests seed the server with a second
/// player so each tab's order can be checked both ways. The code tests go through Code, which
/// returns what the submit printed. Tests that call Play.Start(again: true) keep the data folder,
/// so what they see after the restart was loaded from the save.
/// </summary>
public class OnlineTests
{
    /// <summary>
    /// Starts a fresh game, waits four seconds for the entry window, then types the name and
    /// confirms it.
    /// </summary>
    static void Entered(string name = "Taro") { Play.Start(); Play.Do("wait 4", "set ENTRYWND/PInputField/Text Text.text=" + name,
        "tap ENTRYWND/OKBTN EntryScript.EntryOK"); }

    /// <summary>
    /// Reads one text field of the ranking row at index i, counted from the top; if that row was
    /// never built, FindChild gives null and GetComponent throws.
    /// </summary>
    static string Row(int i, string field) => GSD.RANKCONTENT_GL.transform.FindChild("RANKITEM" + i + "/" + field).GetComponent<Text>().text;
    static string RankText => GSD.RANKWND.transform.FindChild("RANKITEMGROUP/RankText").GetComponent<Text>().text;

    /// <summary>
    /// CodeNO picks the code slot: 1 is checked against the server's clear codes, 0 against
    /// GSD.TCODE. The last one-second wait lets the answer print before the screen text is
    /// returned.
    /// </summary>
    static string Code(int no, string code) => Play.Do($"tap CODEBTN CodeInputScript.CodeBtnClick CodeNO={no}",
        "set CODEWND/PInputField/Text Text.text=" + code, "tap CODEWND/OKBTN CodeInputScript.SubmitBtn", "wait 1");

    [Fact]
    public void RankingPostsThePlayerAndShowsEachTabInOrder()
    {
        Entered("A");
        // Seeds a rival whose numbers differ from A's in both directions. Hanako's gold of
        // 9,000,000,000,000 is above A's 8,000,000,000,000, but plv 2 is below A's 900. ptime 3725
        // seconds is 1 h 2 min 5 s, which appears zero-padded as 01 時間 02 分 05 秒.
        Play.Server.Answer("POST", "/Legacy/RankInsupGet.php", "pno=Q1&pname=" + EncryptScript.EncStr("Hanako") +
            "&plv=2&pgold=9000000000000&ptime=3725&pgen=500&peq=6000,3,1,0,0,0,0,0,0,0;");
        // These values are set after entry but before the window opens, so the ranking shows A at
        // level 900 with this gold.
        PLAYER_C.PL_GOLD = 8000000000000L; PLAYER_C.PL_LV = 900;
        Play.Do("tap RANKBTN WindowScript.SlideLeft GameObjectName=RANKWND", "wait 2");
        Assert.Equal(("Hanako Lv.2", "A Lv.900"), (Row(0, "RPLAYERNAME"), Row(1, "RPLAYERNAME")));
        Assert.Equal("9,000,000,000,000", Row(0, "RPLAYERGOLD"));
        Assert.Equal("01 時間 02 分 05 秒", Row(0, "RPLAYERTIME"));
        Assert.Equal("500 世代目", Row(0, "RSEDAI"));
        // Play.Server is shared by every test, so the total is the server's whole row count,
        // including rows posted by earlier tests.
        Assert.Equal($"現在のあなたの順位は {Play.Server.Rows.Count} 人中 2 位です。", RankText);

        Play.Do("tap LVTAB RankScript.LVRANKBTNFUNC", "wait 2");
        Assert.Equal(("A Lv.900", "Hanako Lv.2"), (Row(0, "RPLAYERNAME"), Row(1, "RPLAYERNAME")));
        // A's level of 900 beats Hanako's 2, so on this tab the player's place moves from 2 to 1.
        Assert.Contains(" 1 位です。", RankText);
        Play.Do("tap GENTAB RankScript.GENRANKBTNFUNC", "wait 2");
        Assert.Equal("Hanako Lv.2", Row(0, "RPLAYERNAME"));

        // Row 1 (A) is opened before row 0 (Hanako), so the second fill lands over the first.
        var screen = Play.Do("tap RANKWND/RANKITEMGROUP/ScrollView/Viewport/Content/RANKITEM1/PlayerDetailBtn RankEqDetailBtnScript.EQSHOW",
            "tap RANKWND/RANKITEMGROUP/ScrollView/Viewport/Content/RANKITEM0/PlayerDetailBtn RankEqDetailBtnScript.EQSHOW",
            "tap EQ_DETAILBTN0 EQDetailBtnScript.EQTAP");
        Assert.Contains("[EQUIPALLWND/PLAYERPRATE/PLAYERPRATE2/PLAYERNAMES_RANK] Hanako", screen);
        Assert.Equal("", GameObject.Find("EQN1").GetComponent<Text>().text);   // A's armour row, blank for Hanako
        // The first peq entry pairs item 6000 with 3, and the detail line shows this as the item's
        // name followed by +3.
        Assert.Equal(GSD.ITEMDIC["6000"].ITEM_NAME + "+3", GSD.eg_ItemText[0].text);
        Assert.True(GSD.EQDETAILWND.ActiveInHierarchy);
    }

    [Fact]
    public void UnknownPlayerOnTheBoardGetsNoPlace()
    {
        Entered();
        Play.Do("tap RANKBTN WindowScript.SlideLeft GameObjectName=RANKWND", "wait 2");
        Assert.Contains("位です。", RankText);
        // Changes the ID to one that is not on the board; the gold tab then redraws the rank line
        // empty instead of naming a place.
        PLAYER_C.PL_ID = "P000000000";
        Play.Do("tap GOLDTAB RankScript.GOLDRANKBTNFUNC", "wait 2");
        Assert.Equal("", RankText);
    }

    [Fact]
    public void AutoRankPostsOnItsTimer()
    {
        Entered();
        Play.Do("wait 51");
        Assert.Contains(Play.Server.Rows, r => r["pno"] == PLAYER_C.PL_ID);
    }

    [Fact]
    public void CodesPayTheirRewards()
    {
        Entered();
        var screen = Code(1, "CLEAR1");
        Assert.Contains("クリアコードにより", screen);
        // CLEAR1 is in the code list Play gave the server; this reward pays 500 orbs and 2000
        // legacy stones and sets OIHR_F.
        Assert.Equal((500, 2000, 1), ((int)PLAYER_C.PL_ORBK, (int)PLAYER_C.PL_LEGACY, PLAYER_C.OIHR_F));
        Assert.False(GSD.CODEWND.ActiveInHierarchy);
        // Orbs go from 500 to 1000, so the TCODE reward adds 500 and sets STORE_F.
        Code(0, GSD.TCODE);
        Assert.Equal((1000, 1), ((int)PLAYER_C.PL_ORBK, PLAYER_C.STORE_F));
    }

    [Fact]
    public void WrongCodeShowsItsMessageAndPaysNothing()
    {
        Entered();
        Assert.Contains("コードに誤りがあります。", Code(1, "WRONG1"));
        Code(0, "WRONG0");
        Assert.Equal((0, 0, 0), ((int)PLAYER_C.PL_ORBK, PLAYER_C.OIHR_F, PLAYER_C.STORE_F));
    }

    [Fact]
    public void UsedCodePaysOnce()
    {
        Entered();
        Code(1, "CLEAR1");
        Code(0, GSD.TCODE);
        // The restart reuses the data folder, so both used flags and the 1000 orbs come from the
        // save.
        Play.Start(again: true);
        Assert.Contains("既に取得済みです。", Code(1, "CLEAR1"));
        Assert.Contains("既に取得済みです。", Code(0, GSD.TCODE));
        Assert.Equal(1000, (int)PLAYER_C.PL_ORBK);
    }

    [Fact]
    public void ReviewIconAfterFiveStartsPaysOrbsOnceAndOpensStore()
    {
        Play.Start(); Play.Do("wait 4");
        PLAYER_C.PL_GAMES_COUNTER = 5;
        Play.Do("wait 46");
        Assert.True(GSD.REVIEW_ICON.ActiveInHierarchy);
        // OKBTN is tapped twice, but orbs end at 200 with PL_RFLG set, so only the first tap pays.
        var screen = Play.Do("tap REVIEWBTN ReviewScript.reviewIconClick", "tap REVIEWWND/OKBTN ReviewScript.ReviewStoreMove",
            "tap REVIEWWND/OKBTN ReviewScript.ReviewStoreMove", "wait 1");
        Assert.Contains("[OpenURL] " + GSD.APPURL, screen);
        Assert.Equal((200, 1), ((int)PLAYER_C.PL_ORBK, PLAYER_C.PL_RFLG));
    }

    [Fact]
    public void NoReviewIconBeforeFiveStarts()
    {
        Play.Start(); Play.Do("wait 4");
        PLAYER_C.PL_GAMES_COUNTER = 4;
        Play.Do("wait 46");
        Assert.False(GSD.REVIEW_ICON.ActiveInHierarchy);
    }

    [Fact]
    public void ShareHandsTextAddressAndCaptureToTheShareSheet()
    {
        Play.Start(); Play.Do("wait 4");
        // Single requires exactly one [share] line, which ends with a capture path under the data
        // folder.
        var share = Play.Do("tap TWBTN TwitterPut.TwitterClick twno=1", "wait 1").Split('\n').Single(l => l.StartsWith("[share]"));
        Assert.StartsWith("[share] ランキング #レガシーコスト  " + GSD.APPURL + " " + Play.DataDir + "/sc", share);
    }

    [Fact]
    public void WatchedVideoPaysTheOfferedMaterials()
    {
        Play.Start(); Play.Do("wait 4");
        PLAYER_C.PL_GAMES_COUNTER = 2;
        Play.Do("wait 331");
        Assert.True(GSD.MOVIEICONS.ActiveInHierarchy);
        var screen = Play.Do("tap MOVIEICONS WindowScript.SlideLeft GameObjectName=MOVIEWND", "tap MOVIEWND/MovieOK MoviePlayScript.MoviePlay");
        Assert.Equal(((int)GSD.MOVIE_MATGET, (int)GSD.MOVIE_LSGET), ((int)PLAYER_C.PL_GRASS, (int)PLAYER_C.PL_LEGACY));
        Assert.Contains($"[MVCHECKWND/KEKKA] 各素材{GSD.MOVIE_MATGET}個", screen);
    }

    [Fact]
    public void OrbVideoIsOfferedOncePerTime()
    {
        Play.Start(); Play.Do("wait 4");
        // Setting ORBFLG makes the menu offer MOVIEICONS2. After MoviePlay2 the menu is opened
        // again to check that the offer is gone.
        GSD.ORBFLG = true;
        Play.Do("tap MENUBTN WindowScript.SlideLeft GameObjectName=MENUWND");
        Assert.True(GSD.MOVIEICONS2.ActiveInHierarchy);
        Play.Do("tap MOVIEICONS2 WindowScript.SlideLeft GameObjectName=MOVIEWND EVENT_FLG=5", "tap MOVIEWND/MovieOK2 MoviePlayScript.MoviePlay2",
            "tap MENUBTN WindowScript.SlideLeft GameObjectName=MENUWND");
        Assert.Equal((int)GSD.MOVIE_ORBGET, (int)PLAYER_C.PL_ORBK);
        Assert.InRange((int)PLAYER_C.PL_ORBK, 5, 12);
        Assert.False(GSD.MOVIEICONS2.ActiveInHierarchy);
    }
}
