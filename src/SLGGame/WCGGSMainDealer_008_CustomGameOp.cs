/*
 * Builds the team order dealer for main number 8, registering sub numbers 003 to 013 in rising
 * order, while 001 and 002 have no dealer.
 */
using ALBasicProtocolPack;

namespace SLGGame
{
    public class WCGGSMainDealer_008_CustomGameOp : ALBasicProtocolMainOrderDealer
    {
        /// <summary>
        /// The 15 passed beside 8 is above the highest sub number registered here, 013.
        /// </summary>
        public WCGGSMainDealer_008_CustomGameOp() :
            base(8, 15)
        {
            //团队入阵
            regDealer(new GSSubDealer_008_003_TeamIntoBattle());
            //团队下阵
            regDealer(new GSSubDealer_008_004_TeamOutBattle());
            //军械入阵
            regDealer(new GSSubDealer_008_005_TeamOrdnanceIntoBattle());
            //军械下阵
            regDealer(new GSSubDealer_008_006_TeamOrdnanceOutBattle());
            //团队入阵位置互换
            regDealer(new GSSubDealer_008_007_TeamExchange());
            //团队自动配阵
            regDealer(new GSSubDealer_008_008_TeamAutoAllocation());

            //更新团队信息
            regDealer(new GSSubDealer_008_009_TeamInfoUpdate());
            //给团队穿戴技能
            regDealer(new GSSubDealer_008_010_TeamPutOnSkill());
            //给团队卸下技能
            regDealer(new GSSubDealer_008_011_TeamPutDownSkill());
            //团队战力与属性改变
            regDealer(new GSSubDealer_008_012_TeamFightPowerRes());
            //团队属性变化
            regDealer(new GSSubDealer_008_013_TeamPropertyRes());
        }
    }
}
