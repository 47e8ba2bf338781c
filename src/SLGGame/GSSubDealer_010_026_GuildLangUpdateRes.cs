/*
 * Handles the guild language update response. On success it shows the language-modified tip and
 * then lets GuildMgr apply the message; on failure it shows the localized guild error.
 */
namespace SLGGame {
    [WCGS(GC2GS.p010_GuildOp.GC2GSID.GUILD_LangUpdate_RES)]
    public class GSSubDealer_010_026_GuildLangUpdateRes : WCGSubDealer<GC2GS.p010_GuildOp.GC2GS_010_026_GuildLangUpdateRes> {
        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, GC2GS.p010_GuildOp.GC2GS_010_026_GuildLangUpdateRes _msg) {
            if (_msg.getResultCode() == 0) {
                // The confirmation tip is raised before the GuildMgr call, so it is shown first.
                // The manager receives the message only after a zero result code.
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildLangModifiedSuccess"));
                Singleton<GuildMgr>.instance.Recv_010_026_GuildLangUpdateRes(_msg);
            } else {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("GuildError_" + (GuildResEnum)_msg.getResultCode()));
            }
        }
    }
}
