/*
 * Login server protocol handlers: an empty main dealer for order 0, and the main dealer for order
 * 1, whose constructor registers its five sub dealers by hand. Their names start with WCGLS, so
 * WCGGSProtocolDispather leaves them out of the game server table.
 */
using ALBasicProtocolPack;
using GarvaFen;
using WCGLS2GC.p001_BasicOp;
using WCGLS2GC.p001_LoginOp;

namespace SLGGame
{
    /// <summary>
    /// 登录服务器主协议 0：暂无子协议
    /// </summary>
    public class WCGLSMainDealer_000_BasicOp : ALBasicProtocolMainOrderDealer
    {
        public WCGLSMainDealer_000_BasicOp() : base(0, 10)
        {
        }
    }

    /// <summary>
    /// 登录服务器主协议 1：基础信息、进入游戏与排队
    /// </summary>
    public class WCGLSMainDealer_001_LoginOp : ALBasicProtocolMainOrderDealer
    {
        public WCGLSMainDealer_001_LoginOp() : base(1, 10)
        {
            regDealer(new WCGLSSubDealer_001_001_RetBasicInfo());
            regDealer(new WCGLSSubDealer_001_002_RetEnterGame());
            regDealer(new WCGLSSubDealer_001_003_CancelQueueRes());
            regDealer(new WCGLSSubDealer_001_004_EnterQueue());
            regDealer(new WCGLSSubDealer_001_005_RetQueueHeadIdx());
        }
    }

    /// <summary>
    /// 基础信息返回后请求进入游戏（满员时服务器先让客户端排队）
    /// </summary>
    public class WCGLSSubDealer_001_001_RetBasicInfo : WCGSubDealer<WCGLS2GC_001_001_RetBasicInfo>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, WCGLS2GC_001_001_RetBasicInfo _msg)
        {
            _dealer.sendMes(WCGLSWriter_001_LoginOp.make_001_002_EnterGame());
        }
    }

    /// <summary>
    /// 进入游戏：用登录服务器给出的地址与登录码登录游戏服务器，并断开登录服务器
    /// </summary>
    public class WCGLSSubDealer_001_002_RetEnterGame : WCGSubDealer<WCGLS2GC_001_002_RetEnterGame>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, WCGLS2GC_001_002_RetEnterGame _msg)
        {
            _AALBasicClient _t_lsClient = _dealer as _AALBasicClient;
            // Client type and user name are read from the login server connection before logout
            // and carried over to the game server login; if the dealer is not an _AALBasicClient
            // they default to 0 and an empty name, and nothing is logged out.
            int _t_clientType = _t_lsClient != null ? _t_lsClient.getClientType() : 0;
            string _t_userName = _t_lsClient != null ? _t_lsClient.getUserName() : string.Empty;
            if (_t_lsClient != null)
                _t_lsClient.logout();

            // WCGGSClientListener.login replaces any existing game server connection with the new
            // one.
            WCGGSClientListener.login(_msg.getGsIp(), _msg.getGsPort(), _t_clientType, _t_userName, _msg.getLoginKey());
        }
    }
}
