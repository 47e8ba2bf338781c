/*
 * Loads the player's own data when the server replies, and moves from login into the main city.
 * The character and currency managers are filled from this message first, and then the shop is
 * requested and every world city is seeded from the city table. The stage change happens only when
 * this reply arrives during a finished login.
 */
using ALBasicProtocolPack;
using GC2GS.p001_BasicOp;
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 玩家信息返回：角色信息与货币、城池表里的世界城市；登录关卡请求的玩家信息(登录完成后)开始正常游戏，进入主关卡的主城，
    /// 今日首次登录时进入后提示每日登录奖励
    /// </summary>
    public class GSSubDealer_001_002_GetMyUserInfo : WCGSubDealer<GC2GS_001_002_GetMyUserInfoRes>
    {
        protected override void _dealProtocolByLog(_IALProtocolDealer _dealer, GC2GS_001_002_GetMyUserInfoRes _msg)
        {
            Singleton<CharacterMgr>.instance.Init(_msg);
            Singleton<CurrencyMgr>.instance.Init(_msg);
            // 商店的商品（按商品id买道具的地方，如行军召回缺少召回令时，要用到）
            Singleton<ShopMgr>.instance.ReqShopInfo();
            // 世界城市先按城池表建好，服务器的城市信息（005_001、005_041）再更新它们
            for (int i = 0; i < RefData.GrandMapCityTable.Count; i++)
                Singleton<WorldMapCityMgr>.instance.SetData(RefData.GrandMapCityTable.GrandMapCitys(i));
            // At any other time, for example a later request for the same info, only the data is
            // refreshed and the stage stays where it is.
            if (ALGameStageCore.instance.curGameStage == WCGPStageLogin.instance && WCGPStageLogin.instance.LoginDone)
            {
                if (Singleton<CharacterMgr>.instance.HintDailyLogIn)
                    WCGGStageMain.instance.enterOverDelegate += () => GUIWndEveryDayLoad.instance.showWnd();
                WCGGStageMain.instance.enterStage(SLGUIViewType.MAINCITY);
            }
        }
    }
}
