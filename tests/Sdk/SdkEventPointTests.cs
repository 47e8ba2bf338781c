using System;
using System.Linq;
using SdkStandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// Login event points go through the SDK's event manager to the event PHP named in the PHP config.
/// </summary>
public class SdkEventPointTests : IDisposable
{
    private readonly PhpWebService _php;

    public SdkEventPointTests()
    {
        EngineHost.Reset();
        PlayerPrefs.DeleteAll();
        _php = new PhpWebService(KeyUtils.SignKey, KeyUtils.RechargeOrderSignKey);
    }

    public void Dispose()
    {
        _php.Dispose();
    }

    [Fact]
    public void MainLogPointIsPostedAndDetailPointsStayOffByDefault()
    {
        SdkLoginTests.SetUpSdk(_php);
        new GameObject("main").AddComponent<TestMainMono>();

        LANRARIALoginLogPointMgr.instance.addDetailLog(BRIDAVEXMivitoPHPEventIndex.GS_001_011_SUC);
        LANRARIALoginLogPointMgr.instance.addMainLog(BRIDAVEXMivitoPHPEventIndex.GAME_LOGIN);
        SdkLoginTests.RunUntil(() => _php.requestLog.Any(_r => _r.StartsWith("/Source/index/type/ad?")));
        for (int i = 0; i < 5; i++)
            EngineHost.RunFrame();

        string[] _posted = _php.requestLog.Where(_r => _r.StartsWith("/Source/index/type/ad?")).ToArray();
        Assert.Single(_posted);
        Assert.Contains("&eid=" + (int)BRIDAVEXMivitoPHPEventIndex.GAME_LOGIN + "&", _posted[0]);
        Assert.Contains("udid=" + AndroidDevice.deviceId, _posted[0]);
    }
}
