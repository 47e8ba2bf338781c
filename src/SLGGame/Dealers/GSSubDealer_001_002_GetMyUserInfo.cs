using ALBasicProtocolPack;
using GC2GS.p001_BasicOp;

namespace SLGGame
{
    /// <summary>
    /// 玩家信息返回：角色信息与货币
    /// </summary>
    public class GSSubDealer_001_002_GetMyUserInfo : WCGSubDealer<GC2GS_001_002_GetMyUserInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_002_GetMyUserInfoRes _msg)
        {
            Singleton<CharacterMgr>.instance.Init(_msg);
            Singleton<CurrencyMgr>.instance.Init(_msg);
        }
    }
}
