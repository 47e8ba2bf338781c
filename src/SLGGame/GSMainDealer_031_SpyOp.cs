/*
 * Builds the spy order dealer for main number 31, registering sub numbers 001 to 007 in order with
 * no gap.
 */
using ALBasicProtocolPack;
using GC2GS.p031_SpyOp;
using UnityEngine;

namespace SLGGame
{
    public class GSMainDealer_031_SpyOp : ALBasicProtocolMainOrderDealer
    {
        public GSMainDealer_031_SpyOp() : base(31, 7)
        {
            regDealer(new GSSubDealer_031_001_SpyInfoRes());
            regDealer(new GSSubDealer_031_002_DoSpyRes());
            // Going by their names, sub numbers 003, 006 and 007 are notifications rather than
            // responses, yet they are registered the same way as the responses.
            regDealer(new GSSubDealer_031_003_SpiedInfoNotify());
            regDealer(new GSSubDealer_031_004_SpeedUpSpyRes());
            regDealer(new GSSubDealer_031_005_SelectSpyTargetRes());
            regDealer(new GSSubDealer_031_006_SpyInfoNotify());
            regDealer(new GSSubDealer_031_007_BeSpiedBroadcastNotify());
        }
    }
}
