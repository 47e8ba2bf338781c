/*
 * Turns a tracking event into a WCGGC2SDK_004_007_ReqADMivitoPHP request, posts its uid, event
 * index and info through PostEventInApp, and then, unless _isSyncAF is false, passes the same
 * event to AppsFlyerMgr.
 */
using SLGGame;

/// <summary>
/// SDK统计主号(004)：把埋点事件发往统计PHP，并可同步给AppsFlyer
/// </summary>
public class WCGSDKMainId004ProtocolMgr
{
    public WCGSDKMainId004ProtocolMgr()
    {
    }

    /// <summary>
    /// 没有SDK登录或没有统计地址时不发送。_isSyncAF 为 true 时同时发给AppsFlyer
    /// </summary>
    public void processAD(string _uid, BRIDAVEXMivitoPHPEventIndex _eventIndex, string _extraInfo, bool _isStartAd, bool _isSyncAF = true)
    {
        WCGGC2SDK_004_007_ReqADMivitoPHP _req = WCGGC2SDK_004_007_ReqADMivitoPHP.makeData(_uid, (int)_eventIndex, _extraInfo, _isStartAd);
        // A null request also skips the AppsFlyer sync below, so nothing is sent anywhere.
        if (_req == null)
            return;
        WCGSingleton<PostEventInApp>.instance.PostEvent(_req.uid, _req.eventIndex, _req.info);
        // The sync gets the caller's enum and extra info, not the fields read back from the
        // request.
        if (_isSyncAF)
            Singleton<AppsFlyerMgr>.instance.StepAnalysisSyncPHP(_eventIndex, _extraInfo);
    }
}
