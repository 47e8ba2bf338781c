/*
 * Builds the arena order dealer for main number 26 by handing regDealer one instance of each arena
 * sub dealer, covering sub numbers 001 through 010 in order.
 */
using ALBasicProtocolPack;
using UnityEngine;

namespace SLGGame
{
    public class GSMainDealer_026_Arena : ALBasicProtocolMainOrderDealer
    {
        /// <summary>
        /// The second number, 10, equals the highest sub number registered here, and every sub
        /// number from 001 to 010 has a dealer.
        /// </summary>
        public GSMainDealer_026_Arena()
            : base(26, 10)
        {
            regDealer(new GSSubDealer_026_001_GetOpponentListRes());
            regDealer(new GSSubDealer_026_002_QueryDefineTeamRes());
            regDealer(new GSSubDealer_026_003_SetSkipBattleProcessRes());
            regDealer(new GSSubDealer_026_004_DoBattleRes());
            regDealer(new GSSubDealer_026_005_GetBattleRecordListRes());
            regDealer(new GSSubDealer_026_006_ResetChallengeTimesRes());
            regDealer(new GSSubDealer_026_007_ReceiveRewardRes());
            regDealer(new GSSubDealer_026_008_GetRankListRes());
            regDealer(new GSSubDealer_026_009_NoticeRankChangeRes());
            regDealer(new GSSubDealer_026_010_GetBattleOutlineRes());
        }
    }
}
