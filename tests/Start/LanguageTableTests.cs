// The language tables of the start: the platform table and the game table load their SQLite
// databases from the shipped bundles and answer the boot chain's keys; platform text wins, and a
// language change re-queries the chosen language's table.
using GarvaFen;
using SLGGame;
using UnityEngine;
using Xunit;

public class LanguageTableTests
{
    [Fact]
    public void TablesLoadFromTheirBundlesAndFollowTheLanguage()
    {
        EngineHost.Reset();
        ALSOGlobalSetting.Instance.isRefLoadAB = true;
        Singleton<SettingMgr>.instance.SetLanguage(BRIDAVEXLanguage.EN, true);
        WCGPlatResCore.instance.init(null);
        SLGGameResModule.instance.init(null, true);

        bool platDone = false, gameDone = false;
        SLGPlatLanguageSqlite.instance.initDB(() => platDone = true);
        SLGLanguageSqlite.instance.initDB(() => gameDone = true);
        Assert.True(platDone && gameDone);

        Assert.Equal("Confirm", SLGPlatLanguageSqlite.instance.GetLanguage("#confirm"));
        Assert.Equal("Loading game…", SLGLanguageSqlite.instance.getLanguage("#game_init"));
        // A key neither table holds comes back as it was asked.
        Assert.Equal("#no_such_key", SLGLanguageSqlite.instance.getLanguage("#no_such_key"));

        Singleton<SettingMgr>.instance.SetLanguage(BRIDAVEXLanguage.CN, true);
        Assert.Equal("游戏加载中…", SLGLanguageSqlite.instance.getLanguage("#game_init"));
        Assert.Equal(BRIDAVEXLanguage.CN, (BRIDAVEXLanguage)PlayerPrefs.GetInt(SettingMgr.LanguageKey));

        Singleton<SettingMgr>.instance.SetLanguage(BRIDAVEXLanguage.EN, true);
        SLGLanguageSqlite.instance.clear();
        SLGPlatLanguageSqlite.instance.clear();
    }
}
