// Jobs 25-31: material trade, legacy-stone trade, orb shop, workshop levels, travelling merchant,
// material tree, help and flavour windows.
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the town's shops and windows by tapping through them and checking saved counters and
/// printed texts. Each test starts from Town, which skips name entry and gives set amounts of every
/// material, legacy stones and orbs. The trade, shop, workshop, merchant and tree tests each come
/// in pairs: one where the purchase goes through, and one where the refused taps must leave every
/// balance as it was. The merchant tests read their expected price, material and count from the
/// stocked row through OtherItemRow, because the stock differs between games. The last tests open
/// the help, flavour and gatekeeper windows and check their texts.
/// </summary>
public class TownTests
{
    /// <summary>
    /// Path prefix of the merchant's stock rows inside PASSYWND.
    /// </summary>
    const string Rows = "PASSYWND/PASSYURIMONO/ScrollView/Viewport/Content/";

    /// <summary>
    /// Starts a fresh game and waits four seconds. All six materials then get the same amount, so
    /// whichever material a purchase uses can be compared against that start.
    /// </summary>
    static void Town(int materials = 0, int legacy = 0, int orbs = 0)
    {
        Play.Start();
        Play.Do("wait 4");
        PLAYER_C.PL_GRASS = materials; PLAYER_C.PL_WOOD = materials; PLAYER_C.PL_CLOTH = materials;
        PLAYER_C.PL_IRON = materials; PLAYER_C.PL_STONE = materials; PLAYER_C.PL_SOUL = materials;
        PLAYER_C.PL_LEGACY = legacy;
        PLAYER_C.PL_ORBK = orbs;
    }

    /// <summary>
    /// How many of the other item with this ID the player holds.
    /// </summary>
    static int Other(string id) => GSD.OTHERITEM_COUNT_CHECK(id);

    [Fact]
    public void MaterialTradeBuysItemsBadgesAndPets()
    {
        // 100 of each material and 25 orbs cover all four taps below; the asserts check the totals
        // after all of them, not each purchase alone.
        Town(materials: 100, orbs: 25);
        var screen = Play.Do("tap TOWN/TRADEBTN WindowScript.SlideLeft GameObjectName=TRADEWND2",
            "tap TRITEM1/BuyBTN TradeItemBuyScript.BuyItem ITEMID=0002 NeedElemNO1=1 NeedMaterialCount1=30",
            "tap TRADEBTN2 TradeMenuChangeScript.Change BTNNO=2",
            "tap OTRITEM0/BuyBTN OrbTradeScript.MATERIAL_CHANGE ITEMID=1001",
            "tap OTRITEM2/BuyBTN OrbTradeScript.MATERIAL_CHANGE ITEMID=YYYY Value=10",
            "tap ORBCHANGE OrbTradeScript.OChange");
        // Net results of the four taps: wood drops from 100 to 55, grass from 100 to 85, and orbs
        // from 25 to 5, with the two orbs OChange reports gaining already counted.
        Assert.Equal(55, (int)PLAYER_C.PL_WOOD);
        Assert.Equal(85, (int)PLAYER_C.PL_GRASS);
        Assert.Equal(1, GSD.C_INV_LIST_GL.Find(c => c.ID == "0002").COUNTv);
        Assert.Equal(1, Other("1001"));
        Assert.Contains("[OTRITEM0/MATERIAL/ItemValueCount] 10", screen);
        // The ITEMID=YYYY trade yields a pet, so the cage ends up holding exactly one.
        Assert.Single(GSD.PET_INV_GL);
        Assert.Contains("以下のペットを獲得！", screen);
        Assert.Contains("[SmallWND/SmallWindowDetail] オーブを2個獲得しました。", screen);
        Assert.Equal(5, (int)PLAYER_C.PL_ORBK);
    }

    [Fact]
    public void MaterialTradeRefusesShortMaterialsAndAFullPetCage()
    {
        Town(materials: 20);
        // Ten pets fill the cage up to the limit named in the refusal message.
        for (int i = 0; i < 10; i++) GSD.PET_INV_GL.Add(new PET_INV_C(1, 1, 0, 1, 0, 1, 0));
        var screen = Play.Do("tap TOWN/TRADEBTN WindowScript.SlideLeft GameObjectName=TRADEWND2",
            "tap TRITEM1/BuyBTN TradeItemBuyScript.BuyItem ITEMID=0002 NeedElemNO1=1 NeedMaterialCount1=30",
            "tap OTRITEM0/BuyBTN OrbTradeScript.MATERIAL_CHANGE ITEMID=XXXX Value=50",
            "tap OTRITEM2/BuyBTN OrbTradeScript.MATERIAL_CHANGE ITEMID=YYYY Value=10");
        // 20 of each material is below the 30 asked for, so item 0002 never enters the inventory
        // and wood stays at 20.
        Assert.Null(GSD.C_INV_LIST_GL.Find(c => c.ID == "0002"));
        Assert.Contains("素材が不足しています。", screen);
        Assert.Contains("ペットは10匹以上持つことができません。", screen);
        Assert.Equal(20, (int)PLAYER_C.PL_WOOD);
        Assert.Equal(10, GSD.PET_INV_GL.Count);
    }

    [Fact]
    public void LegacyTradeEnlargesTheBagAndShortensTheSpawnTime()
    {
        // 300 stones fund both upgrades: the bag grows to 11 and its printed price rises from 30
        // to 60.
        Town(legacy: 300);
        var screen = Play.Do("tap TOWN/TRADEBTN WindowScript.SlideLeft GameObjectName=TRADEWND2",
            "tap TRADEBTN1 TradeMenuChangeScript.Change BTNNO=1",
            "tap LTRITEM2/BuyBTN LegacyTradeScript.LChange ItemNO=77777",
            "tap LTRITEM6/BuyBTN LegacyTradeScript.LChange ItemNO=77778");
        Assert.Contains("[LTRITEM2/MATERIAL/IMG01/Count]  x 30", screen);
        Assert.Equal(11, (int)PLAYER_C.PL_EQINVSIZE);
        Assert.Contains("[PopValueK] 現在11", screen);
        Assert.Contains("[LTRITEM2/MATERIAL/IMG01/Count]  x 60", screen);
        // A PL_ADDPOP of 0.1 appears as a spawn time of 1.3 s, and legacy stones end at 70 once
        // both prices are paid.
        Assert.Equal(0.1f, (float)PLAYER_C.PL_ADDPOP, 3);
        Assert.Contains("[PopValueT] 1.3 秒", screen);
        Assert.Contains("[LTRITEM6/MATERIAL/IMG01/Count]  x 400", screen);
        Assert.Equal(70, (int)PLAYER_C.PL_LEGACY);
    }

    [Fact]
    public void LegacyTradeRefusesShortStonesAndAFullBag()
    {
        Town(legacy: 100);
        // 50 is the bag's top size, and 100 stones are too few for the spawn upgrade, so neither
        // purchase changes anything.
        PLAYER_C.PL_EQINVSIZE = 50;
        var screen = Play.Do("tap TOWN/TRADEBTN WindowScript.SlideLeft GameObjectName=TRADEWND2",
            "tap TRADEBTN1 TradeMenuChangeScript.Change BTNNO=1",
            "tap LTRITEM6/BuyBTN LegacyTradeScript.LChange ItemNO=77778",
            "tap LTRITEM2/BuyBTN LegacyTradeScript.LChange ItemNO=77777");
        Assert.Equal(0f, (float)PLAYER_C.PL_ADDPOP);
        Assert.Contains("カバンはこれ以上拡張出来ません。", screen);
        Assert.Equal(50, (int)PLAYER_C.PL_EQINVSIZE);
        Assert.Equal(100, (int)PLAYER_C.PL_LEGACY);
    }

    [Fact]
    public void OrbShopSellsABuffAndAPetCage()
    {
        // 250 orbs minus 100 for item 1023 and 50 for the cage leaves the 100 shown in the shop
        // header.
        Town(orbs: 250);
        var screen = Play.Do("tap TOWN/SHOPBTN WindowScript.SlideLeft GameObjectName=SHOPWND",
            "tap SHOPTAB2 ShopBuyScript.TabChange C_NO=1",
            "tap SHOPCITEM5/BuyBTN ShopBuyScript.ITEMBUY ITEMID=1023 ITEMVALUE=100",
            "tap SHOPCITEM9/BuyBTN ShopBuyScript.ITEMBUY ITEMID=PETCAGE ITEMVALUE=50");
        Assert.True(GSD.SHOPWND_TAB2.ActiveInHierarchy);
        Assert.Equal(1, Other("1023"));
        // Once the one-time item is owned, BuyBTNHUTA at scale 1 covers its buy button.
        Assert.Equal(1f, GameObject.Find("SHOPWND/SHOPPANEL/ScrollView/Viewport/Content/SHOPCITEM5/BuyBTNHUTA").transform.localScale.x);
        Assert.Equal(2, (int)PLAYER_C.PL_PET_CAGE);
        Assert.Contains("[SHOPWND/SHOPPANEL/ShopMatG/ORB_IMG/Count] 100", screen);
    }

    [Fact]
    public void OrbShopRefusesWhatIsSoldOutAndShortOrbs()
    {
        // Already owning 1023 and holding four cages make both count as sold out, and 60 orbs fall
        // short of item 1024's price of 100.
        Town(orbs: 60);
        GSD.ITEM_INV_ADD("1023", 1);
        PLAYER_C.PL_PET_CAGE = 4;
        var screen = Play.Do("tap TOWN/SHOPBTN WindowScript.SlideLeft GameObjectName=SHOPWND",
            "tap SHOPCITEM5/BuyBTN ShopBuyScript.ITEMBUY ITEMID=1023 ITEMVALUE=50",
            "tap SHOPCITEM9/BuyBTN ShopBuyScript.ITEMBUY ITEMID=PETCAGE ITEMVALUE=50",
            "tap SHOPCITEM6/BuyBTN ShopBuyScript.ITEMBUY ITEMID=1024 ITEMVALUE=100");
        Assert.Equal(1f, GameObject.Find("SHOPWND/SHOPPANEL/ScrollView/Viewport/Content/SHOPCITEM9/BuyBTNHUTA").transform.localScale.x);
        // The sold-out message must appear exactly twice, once for 1023 and once for the cage.
        Assert.Equal(2, screen.Split("これ以上同様のアイテムは購入できません。").Length - 1);
        Assert.Contains("オーブが不足しています。", screen);
        Assert.Equal(1, Other("1023"));
        Assert.Equal(0, Other("1024"));
        Assert.Equal(4, (int)PLAYER_C.PL_PET_CAGE);
        Assert.Equal(60, (int)PLAYER_C.PL_ORBK);
    }

    [Fact]
    public void WorkshopLevelsRiseAtTheirTableCosts()
    {
        // 2000 of each material pays for one level of each workshop, 30 cloth, 20 wood and 1200
        // soul in all, raising each level from 1 to 2.
        Town(materials: 2000);
        var screen = Play.Do("tap TOWN/WSBTN WindowScript.SlideLeft GameObjectName=TRADEWND1",
            "tap KRANKUPBTN RankUpScript.RankUpFunc ShopNO=0",
            "tap SRANKUPBTN RankUpScript.RankUpFunc ShopNO=1",
            "tap RRANKUPBTN RankUpScript.RankUpFunc ShopNO=2");
        Assert.Equal((2, 2, 2), ((int)PLAYER_C.SHOP_KOUKANLV, (int)PLAYER_C.SHOP_KYOUKALV, (int)PLAYER_C.SHOP_RENSEILV));
        Assert.Equal((1970, 1980, 800), ((int)PLAYER_C.PL_CLOTH, (int)PLAYER_C.PL_WOOD, (int)PLAYER_C.PL_SOUL));
        Assert.Contains("[KOUKANLV] 現在のアイテム交換Lv：2", screen);
        // The prices for the next level, 130 and 40, are printed after the levels rise.
        Assert.Contains("[KRANKUPBTN/traderankupvalue] 130", screen);
        Assert.Contains("[SRANKUPBTN/kyoukarankupvalue] 40", screen);
        Assert.Equal(0f, GSD.REN_TR[2].localScale.x);
    }

    [Fact]
    public void WorkshopRefusesShortMaterialsAndTheTopLevel()
    {
        // 10 materials are too few for the first exchange level. SHOP_RENSEILV 3 is the top level,
        // so that tap is refused for hitting the limit instead.
        Town(materials: 10);
        PLAYER_C.SHOP_RENSEILV = 3;
        var screen = Play.Do("tap TOWN/WSBTN WindowScript.SlideLeft GameObjectName=TRADEWND1",
            "tap KRANKUPBTN RankUpScript.RankUpFunc ShopNO=0",
            "tap RRANKUPBTN RankUpScript.RankUpFunc ShopNO=2");
        Assert.Contains("素材が足りません。", screen);
        Assert.Contains("パワーアップの限界値に達しています。", screen);
        Assert.Equal((1, 3), ((int)PLAYER_C.SHOP_KOUKANLV, (int)PLAYER_C.SHOP_RENSEILV));
        Assert.Equal(10, (int)PLAYER_C.PL_CLOTH);
    }

    /// <summary>
    /// The merchant row both merchant tests use; its PassyItemScript holds the offer's ID, price,
    /// material and count.
    /// </summary>
    static PassyItemScript OtherItemRow() =>
        GameObject.Find(Rows + "PASSYITEM3/ItemBuy").GetComponent<PassyItemScript>();

    /// <summary>
    /// Maps the offer's ITEMMAT_ELEM to the balance it is paid from: 0 to 5 are the six materials,
    /// and any other value means legacy stones.
    /// </summary>
    static int Material(int elem) => elem switch
    {
        0 => PLAYER_C.PL_GRASS, 1 => PLAYER_C.PL_WOOD, 2 => PLAYER_C.PL_CLOTH, 3 => PLAYER_C.PL_IRON,
        4 => PLAYER_C.PL_STONE, 5 => PLAYER_C.PL_SOUL, _ => PLAYER_C.PL_LEGACY,
    };

    [Fact]
    public void MerchantStocksOnceADayAndSellsAnOtherItem()
    {
        // A million of everything makes the offer affordable whatever price and material it names.
        Town(materials: 1000000, legacy: 1000000);
        var screen = Play.Do("tap TOWN/PASSYBTN WindowScript.SlideLeft GameObjectName=PASSYWND",
            "tap PASSYWND/URIMONOBTN PassyScript.URIMONO_FUNC");
        Assert.True(GSD.PASSYURIMONO.ActiveInHierarchy);
        // The first open shows nine offers; a bought row is removed, leaving eight.
        Assert.Equal(9, GSD.PASSYOYA.Cast<Transform>().Count());
        var psc = OtherItemRow().psc;
        Assert.Contains("[" + Rows + "PASSYITEM3/ItemBuy/ItemValue] " + psc.ITEMSELLVALUE, screen);
        screen = Play.Do("tap " + Rows + "PASSYITEM3/ItemIcon PASSYEQDetailBtnScript.EQTAP");
        Assert.Contains("[EQDETAILWND/eg_itemname] " + GSD.ITEMDIC[psc.ITEMID].ITEM_NAME, screen);
        Play.Do("tap EQDETAILWND/CLOSE PASSYEQDetailBtnScript.EQWNDCLOSE",
            "tap " + Rows + "PASSYITEM3/ItemBuy PassyItemScript.ItemBuy");
        Assert.False(GSD.EQDETAILWND.ActiveInHierarchy);
        // The price and count come from the row's own data, so the check holds whatever item was
        // stocked.
        Assert.Equal(1000000 - psc.ITEMSELLVALUE, Material(psc.ITEMMAT_ELEM));
        Assert.Equal(psc.ITEM_COUNT, Other(psc.ITEMID));
        Assert.Equal(8, GSD.PASSYOYA.Cast<Transform>().Count());
    }

    [Fact]
    public void MerchantRefusesAFullBagAndASecondVisitTheSameDay()
    {
        Town(materials: 1000000, legacy: 1000000);
        Play.Do("tap TOWN/PASSYBTN WindowScript.SlideLeft GameObjectName=PASSYWND",
            "tap PASSYWND/URIMONOBTN PassyScript.URIMONO_FUNC");
        var psc = OtherItemRow().psc;
        // Fills the other-item bag up to PL_INVSIZE with 1004, or 1005 when the offer is 1004, so
        // the bag holds no entry of the offered item.
        for (int i = GSD.O_INV_LIST_GL.Count; i < PLAYER_C.PL_INVSIZE; i++)
            GSD.O_INV_LIST_GL.Add(new ITEM_INV_C(psc.ITEMID == "1004" ? "1005" : "1004", 1));
        Play.Do("tap " + Rows + "PASSYITEM3/ItemBuy PassyItemScript.ItemBuy");
        // The full bag refuses the sale: nothing is paid and the row stays in the list.
        Assert.Equal(1000000, Material(psc.ITEMMAT_ELEM));
        Assert.Equal(9, GSD.PASSYOYA.Cast<Transform>().Count());

        // Restarting on the same folder on the same day finds the merchant sold out, and the stock
        // list does not open.
        Play.Start(again: true);
        var screen = Play.Do("wait 4", "tap TOWN/PASSYBTN WindowScript.SlideLeft GameObjectName=PASSYWND",
            "tap PASSYWND/URIMONOBTN PassyScript.URIMONO_FUNC");
        Assert.Contains("今日はもう売り切れのようだ。", screen);
        Assert.False(GSD.PASSYURIMONO.ActiveInHierarchy);
    }

    [Fact]
    public void MaterialTreeHarvestsLevelsUpAndExchangesPoints()
    {
        Town(legacy: 4);
        // NOW_TIME starts at 1250 and ends at 50 or 51, so the tree click spent about 1200 of it.
        GSD.NOW_TIME = 1250;
        var screen = Play.Do("tap FIELDBTN3 FChangeBtnScript.fchangefunc fNO=3",
            "tap MTREE MaterialTreeScript.TreeClick",
            "tap MTLVUPBTN MaterialTreeScript.MTPLvUp",
            "tap MTWND/MTPOINTBTN MaterialTreeScript.POINT_EXCHANGE");
        Assert.InRange(GSD.NOW_TIME, 50, 51);
        Assert.Contains("[MT_V] 2 ％", screen);
        Assert.Contains("素材の樹レベルアップ！", screen);
        // The level-up raises PL_TIMEBER from 1 to 2 for 3 legacy stones, taking them from 4 down
        // to 1.
        Assert.Equal((2, 1), ((int)PLAYER_C.PL_TIMEBER, (int)PLAYER_C.PL_LEGACY));
        Assert.Equal((2, 2), ((int)PLAYER_C.PL_GRASS, (int)PLAYER_C.PL_SOUL));
        // The exchange uses up all material points, giving 2 grass and 2 soul.
        Assert.Equal(0, (int)PLAYER_C.PL_MATERIAL_POINT);
        Assert.Contains("2個獲得しました！", screen);
    }

    [Fact]
    public void MaterialTreeRefusesShortStonesAndNoEnergy()
    {
        // 2 stones are one short of the 3 the level-up cost above, and NOW_TIME is left untouched,
        // so the tree click reports no energy.
        Town(legacy: 2);
        var screen = Play.Do("tap MTREE MaterialTreeScript.TreeClick",
            "tap MTLVUPBTN MaterialTreeScript.MTPLvUp",
            "tap MTWND/MTPOINTBTN MaterialTreeScript.POINT_EXCHANGE");
        Assert.Contains("レガシーストーンが足りません。", screen);
        Assert.Contains("エネルギーが足りません。", screen);
        Assert.Equal((1, 2), ((int)PLAYER_C.PL_TIMEBER, (int)PLAYER_C.PL_LEGACY));
    }

    [Fact]
    public void HelpAndFlavourWindowsOpenAndCloseWithTheirTexts()
    {
        Town();
        Play.Do("tap TIPSBTN3 TipsOBJScript.TipsClick TipsNO=3");
        Assert.True(GSD.BigWND_GL.ActiveInHierarchy);
        // TipsNO=3 shows only the third of the six tip texts; the other five stay at scale 0.
        Assert.Equal(new[] { 0f, 0f, 1f, 0f, 0f, 0f }, GSD.TipsTextList.Select(t => t.localScale.x));
        Play.Do("tap BigWND/CLOSE BigWindowTextScript.WindowClose");
        Assert.False(GSD.BigWND_GL.ActiveInHierarchy);

        // The words after the method name are the text the small window shows.
        var screen = Play.Do("tap SMALLBTN SmallWindowScript.WindowShow 説明");
        Assert.Contains("[SmallWND/SmallWindowDetail] 説明", screen);
        Play.Do("tap SmallWND/CLOSE SmallWindowScript.WindowClose");
        Assert.False(GSD.SmallWND.ActiveInHierarchy);

        screen = Play.Do("tap TEL TelScript.DENWACLICK");
        Assert.Contains("[MAIN_CANVAS/INFOWND(Clone)/iDetail] 色んな店に電話して買い物ができそうだ！", screen);
        var info = GameObject.Find("MAIN_CANVAS/INFOWND(Clone)");
        Play.Do("tap MAIN_CANVAS/INFOWND(Clone)/OKBTN TipsWindowScript.WINDOW_CLOSE");
        // Compared with == because Unity's overloaded equality treats a destroyed object as null;
        // WINDOW_CLOSE destroys the clone.
        Assert.True(info == null);

        screen = Play.Do("tap TOWN/OSSAN WindowScript.SlideLeft GameObjectName=TIPSWND");
        // Passes if any one OssanDetail line was printed, whichever line was chosen.
        Assert.Contains(GSD.OssanDetail, s => screen.Contains("[tipslabels2] " + s));
        Play.Do("tap TIPSWND/CLOSE WindowScript.SlideRight GameObjectName=TIPSWND");
        Assert.False(GSD.TIPSWND.ActiveInHierarchy);

        Play.Do("tap TOWN/MONBAN WindowScript.SlideLeft GameObjectName=MONBANWND");
        Assert.True(GSD.MONBANWND.ActiveInHierarchy);
        screen = Play.Do("tap MONBANWND/Q2 MonbanScript.BtnPush btnelem=1");
        Assert.Contains("無限のダンジョンとは", screen);
        // WClose hides the clone by setting its scale to 0 rather than destroying it, so Find
        // below still returns it.
        Play.Do("tap MAIN_CANVAS/INFOWND(Clone) WindowCloseBTNScript.WClose",
            "tap MONBANWND/CLOSE WindowScript.SlideRight GameObjectName=MONBANWND");
        Assert.Equal(0f, GameObject.Find("MAIN_CANVAS/INFOWND(Clone)").transform.localScale.x);
        Assert.False(GSD.MONBANWND.ActiveInHierarchy);

        screen = Play.Do("tap PASSYWND/TIPS PassyScript.PASSYTIPS", "tap PASSYWND/INFO PassyScript.PASSYINFO");
        Assert.Contains("パッシーとは", screen);
        Assert.Contains("一期一会", screen);
    }

    [Fact]
    public void GatekeeperRefusesTooLittleGold()
    {
        Town();
        // 4,200,000 gold is 800,000 short, so this gatekeeper question asks for 5,000,000.
        PLAYER_C.PL_GOLD = 4200000;
        var screen = Play.Do("tap MONBANWND/Q1 MonbanScript.BtnPush btnelem=0");
        Assert.Contains("あと800000G足りません。", screen);
        Assert.DoesNotContain("未実装", screen);
    }
}
