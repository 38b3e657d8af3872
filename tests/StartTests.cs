// Jobs 1-5 and 37: start, name entry, first notices, save and load, return bonus, exit.
using Xunit;

public class StartTests
{
    [Fact]
    public void FirstStartShowsVersionsAndGrantsStarterItems()
    {
        var screen = Play.Start() + Play.Do("wait 4");
        Assert.True(GSD.SETUP_FLG);
        Assert.Contains("[NowVar] 現在のバージョン：1.3.1", screen);
        Assert.Contains("[ServVar] 最新のバージョン：1.4.0", screen);
        Assert.Equal(30, GSD.C_INV_LIST_GL.Find(c => c.ID == "0001").COUNTv);
        Assert.True(GSD.ENTRYWND.ActiveInHierarchy);
    }
}
