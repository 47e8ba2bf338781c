/*
 * Checks whether the player is an SDK guest who has not bound an account and, if so, shows a text
 * tip. autoCheckGuestBind shows the tip only on its first call made while that condition holds,
 * tracked by a one-shot flag. showGuestForcedBindWnd shows the same tip without any check and
 * ignores its login-type argument.
 */
using SLGGame.RefData;

public class SLGSDKBindMgr  : SLGGame.Singleton<SLGSDKBindMgr>
{
    /// <summary>
    /// Cleared the first time autoCheckGuestBind finds an unbound guest and never set back, so
    /// later calls return early.
    /// </summary>
    private bool _m_bIsFristCheckGuestBindByAuto;

    public SLGSDKBindMgr()
    {
        _m_bIsFristCheckGuestBindByAuto = true;
    }

    /// <summary>
    /// 是否"游客登陆+未进行绑定"
    /// </summary>
    public bool isBindGuest()
    {
        // All three checks must pass: logged in through the SDK, logged in as a guest, and not yet
        // bound.
        if (!LANRARIASingleton<WCGSDKDataMgr>.instance.isSDKLogin())
        {
            return false;
        }

        if (LANRARIASingleton<WCGSDKDataMgr>.instance.nowLoginType != BRIDAVEXAppLoginPlatformType.GUEST)
        {
            return false;
        }

        if (LANRARIASingleton<WCGSDKDataMgr>.instance.isBindGuest)
        {
            return false;
        }

        return true;
    }

    private void _showGuestBindWnd()
    {
        if(!isBindGuest())
        {
            return;
        }

        SLGGame.SLGBasicUIWnd<SLGGame.GUIWndTipMessage, SLGGame.GUIMonoTipMessage>.instance.showTextInfo("账号绑定功能建设中...");
    }

    public void autoCheckGuestBind()
    {
        // If the first call finds no unbound guest, the flag stays set, so a later call can still
        // show the tip.
        if(!isBindGuest() || !_m_bIsFristCheckGuestBindByAuto)
        {
            return;
        }
        _m_bIsFristCheckGuestBindByAuto = false;
        _showGuestBindWnd();
    }

    public void closeGuestBindWnd()
    {
    }

    public void showGuestForcedBindWnd(BRIDAVEXAppLoginPlatformType _loginType)
    {
        SLGGame.SLGBasicUIWnd<SLGGame.GUIWndTipMessage, SLGGame.GUIMonoTipMessage>.instance.showTextInfo("账号绑定功能建设中...");
        return;
    }
}
