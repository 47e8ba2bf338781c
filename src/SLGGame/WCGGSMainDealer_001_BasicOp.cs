/*
 * Builds the basic order dealer for main number 1 and defines several of its response handlers.
 * Each handler checks the message's result code, logs on a nonzero code, and on success pushes the
 * data into a manager singleton or out through SlgMsgSend. The guide info handler ends the login
 * stage by calling WCGPStageLogin.LoginComplete. The language handler can start a new login when
 * SettingMgr has relogin set, so these two tie the basic messages to the login flow.
 */
using ALBasicProtocolPack;
using GC2GS.p001_BasicOp;

namespace SLGGame
{
    public class WCGGSMainDealer_001_BasicOp :
        ALBasicProtocolMainOrderDealer
    {
        /// <summary>
        /// 20 equals the highest sub number registered below, 020, and sub numbers 004, 007, 017
        /// and 018 get no dealer here.
        /// </summary>
        public WCGGSMainDealer_001_BasicOp() :
            base(1, 20)
        {
            regDealer(new WCGGSSubDealer_001_001_ReqBasicInfo());
            regDealer(new WCGGSSubDealer_001_003_ReRetReloginKey());

            //Slg _基础协议
            regDealer(new GSSubDealer_001_002_GetMyUserInfo());
            regDealer(new GSSubDealer_001_005_GetSeverTimeRes());
            regDealer(new GSSubDealer_001_006_GetOtherBaseInfo());
            regDealer(new GSSubDealer_001_008_GetOtherBaseByNameRes());
            regDealer(new GSSubDealer_001_009_SetGuideInfoRes());
            regDealer(new GSSubDealer_001_010_SetLanguageTypeRes());
            regDealer(new GSSubDealer_001_011_GetGuideInfoRes());
            regDealer(new GSSubDealer_001_012_UserNameRes());
            regDealer(new GSSubDealer_001_013_GetServerInfoRes());
            regDealer(new GSSubDealer_001_014_SetFirstBindSucRes());
            regDealer(new GSSubDealer_001_015_CounterChangeResNotice());
            regDealer(new GSSubDealer_001_016_ForceOfflineNoticeRes());
            regDealer(new GSSubDealer_001_019_NoticeServerGuideRes());
            regDealer(new GSSubDealer_001_020_SetGoogleTokenRes());
        }
    }

    /// <summary>
    /// Answers a name lookup by sending GET_NAMEPLAYER_INFO, carrying a filled PlayerBaseInfo on
    /// success or null when the result code is nonzero.
    /// </summary>
    public class GSSubDealer_001_008_GetOtherBaseByNameRes : WCGSubDealer
                <GC2GS_001_008_GetOtherBaseByNameRes>
    {
        public GSSubDealer_001_008_GetOtherBaseByNameRes() {}
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer,
            GC2GS_001_008_GetOtherBaseByNameRes _msg)
        {
            if (_msg.getResult() != 0)
            {
                // The message still goes out on failure, with a null payload, so a listener of
                // this type hears back either way and has to handle null.
                SlgMsgSend.SendMsg(SlgMsgType.GET_NAMEPLAYER_INFO, null);
                return;
            }

            // Nine fields are copied one to one from the message, with no checks or conversions.
            PlayerBaseInfo pbi = new PlayerBaseInfo();
            pbi.uid = _msg.getUid();
            pbi.name = _msg.getName();
            pbi.level = _msg.getLevel();
            pbi.vipLevel = _msg.getVipLevel();
            pbi.icon = _msg.getIcon();
            pbi.power = _msg.getPower();
            pbi.guildId = _msg.getGuildId();
            pbi.guildName = _msg.getGuildName();
            pbi.guildCode = _msg.getGuildCode();

            SlgMsgSend.SendMsg(SlgMsgType.GET_NAMEPLAYER_INFO, pbi);
        }
    }

    public class GSSubDealer_001_009_SetGuideInfoRes : WCGSubDealer
                <GC2GS_001_009_SetGuideInfoRes>
    {
        public GSSubDealer_001_009_SetGuideInfoRes() {}
        protected override void _dealProtocolByLog(
            _IALProtocolDealer _dealer,
            GC2GS_001_009_SetGuideInfoRes _msg)
        {
            // Only a failure is acted on, and only by logging, so a zero result changes no state.
            if (_msg.getResultCode() != 0)
            {
                UnityEngine.Debug.LogError(StringUtil.StringBuild("GSSubDealer_001_009_SetGuideInfoRes " +
                    "设置引导进度出错！"));
            }
        }
    }

    public class GSSubDealer_001_010_SetLanguageTypeRes : WCGSubDealer
        <GC2GS_001_010_SetLanguageTypeRes>
    {
        public GSSubDealer_001_010_SetLanguageTypeRes() { }
        protected override void _dealProtocolByLog(
            _IALProtocolDealer _dealer,
            GC2GS_001_010_SetLanguageTypeRes _msg)
        {
            if(_msg.getResultCode() != 0)
            {
                UnityEngine.Debug.LogError(StringUtil.StringBuild(
                    "GSSubDealer_001_010_SetLanguageTypeRes 设置语言错误！"));
            }
            else
            {
                // The flag is cleared before Login(null), so each setting of relogin starts one
                // login, and a later success with the flag false stops here.
                if (Singleton<SettingMgr>.instance.relogin)
                {
                    Singleton<SettingMgr>.instance.relogin = false;
                    Singleton<WCGGame>.instance.Login(null);
                }
            }
        }
    }

    public class GSSubDealer_001_011_GetGuideInfoRes : WCGSubDealer<GC2GS_001_011_GetGuideInfoRes>
    {
        public GSSubDealer_001_011_GetGuideInfoRes() {}
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_011_GetGuideInfoRes _msg)
        {
            // GS_001_011_SUC and TUTORIAL_INIT_DONE are reported before _msg is examined, so both
            // go out even when _msg is null.
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(
                string.Empty, BRIDAVEXMivitoPHPEventIndex.GS_001_011_SUC, string.Empty, true, false);
            WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.processAD(
                string.Empty, BRIDAVEXMivitoPHPEventIndex.TUTORIAL_INIT_DONE, string.Empty, true, false);

            // A null message skips the tutorial data with only a log line, and the steps below
            // still run.
            if (_msg != null)
            {
                Singleton<TutorialMgr>.instance.SetTutorialInfo(_msg.getInfo());
            }
            else
            {
                UnityEngine.Debug.LogError("GS_001_011 msg is null");
            }

            // 数据返回后，检查gsclient后再上报数据
            if (WCGGSClientListener.instance == null)
            {
                UnityEngine.Debug.LogErrorFormat("异常情况:服务器返回GS_001_011后 " +
                    "WCGGSClientListener为Null");

                // A missing client listener is logged and reported as its own event, but the
                // handler carries on.
                WCGSingleton<WCGSDKMainId004ProtocolMgr>.instance.
                processAD(string.Empty,
                BRIDAVEXMivitoPHPEventIndex.BEFORE_TUTORIAL_GSClient_ERROR,
                string.Empty, true, false);
            }

            // This call is reached on every path through the method, including a null message or a
            // missing listener.
            WCGPStageLogin.instance.LoginComplete();
        }
    }

    public class GSSubDealer_001_012_UserNameRes : WCGSubDealer<GC2GS_001_012_UserNameRes>
    {
        public GSSubDealer_001_012_UserNameRes() { }
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_012_UserNameRes _msg)
        {
            if (_msg.getResultCode() == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(
                    SLGLanguageSqlite.instance.GetLanguage("NamedSuccess"));
                // CharacterMgr takes the new name and rename count before UPDATE_CREATE_NAME goes
                // out, carrying the same name tagged CreateNameType.RoleName.
                Singleton<CharacterMgr>.instance.ChangePlayerName(_msg.getNewName(), _msg.getRenameTimes());
                SlgMsgSend.SendMsg(SlgMsgType.UPDATE_CREATE_NAME,
                    new SlgMsgCreateName(CreateNameType.RoleName, _msg.getNewName()));
            }
            else
            {
                // A failure only logs the code, with no tip shown and no message sent.
                UnityEngine.Debug.LogError("命名失败，错误ID:" + _msg.getResultCode());
            }
        }
    }

    public class GSSubDealer_001_013_GetServerInfoRes : WCGSubDealer<GC2GS_001_013_GetServerInfoRes>
    {
        public GSSubDealer_001_013_GetServerInfoRes() { }
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_013_GetServerInfoRes _msg)
        {
            // No result code is checked here: the server id is stored as its string form, so an id
            // of 12 becomes "12".
            WCGPHPUrlForLoginConfig loginConfig = WCGSingleton<WCGPHPConfigMgr>.instance.phpUrlForLoginConfig;
            loginConfig.serverId = _msg.getServerId().ToString();
        }
    }

    //16000114 第一次绑定账号成功客户端设置的知道了
    public class GSSubDealer_001_014_SetFirstBindSucRes : WCGSubDealer<GC2GS_001_014_SetFirstBindSucRes>
    {
        public GSSubDealer_001_014_SetFirstBindSucRes() { }
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_014_SetFirstBindSucRes _msg)
        {
            // A nonzero code only logs, while a zero code sets the first bind flag on CharacterMgr
            // to true.
            if (_msg.getResultCode() != 0)
            {
                UnityEngine.Debug.LogError("GSSubDealer_001_014_SetFirstBindSucRes 服务端设置绑定失败");
            }
            else
            {
                Singleton<CharacterMgr>.instance.SetFirstBlind(true);
            }
        }
    }
}
