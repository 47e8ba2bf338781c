/*
 * Hands regDealer one instance of each title sub dealer for main number 25, covering sub numbers
 * 001 to 008 in rising order.
 */
using ALBasicProtocolPack;
using GC2GS.p025_TitleOp;
using UnityEngine;

namespace SLGGame
{
    public class GSMainDealer_025_TitleOp : ALBasicProtocolMainOrderDealer
    {
        /// <summary>
        /// The 25 passed up matches the prefix of every sub dealer below, and 10 stays above the
        /// highest sub number registered here, which is 008.
        /// </summary>
        public GSMainDealer_025_TitleOp() : base(25, 10)
        {
            regDealer(new GSSubDealer_025_001_TitleInfoRes());
            regDealer(new GSSubDealer_025_002_TitleAnnouncementUpdateRes());
            regDealer(new GSSubDealer_025_003_TitleGrantCancelRes());
            regDealer(new GSSubDealer_025_004_TitleSelectPlayerRes());
            regDealer(new GSSubDealer_025_005_TitleGrantPlayerRes());
            regDealer(new GSSubDealer_025_006_TitleGrantGuildRes());
            regDealer(new GSSubDealer_025_007_TitleAddRes());
            regDealer(new GSSubDealer_025_008_TitleDelRes());
        }


    }
}
