/*
 * Builds the order dealer for main number 29, registering only sub numbers 001 and 002 while 5 is
 * passed beside it.
 */
using ALBasicProtocolPack;
using GC2GS.p029_JPushOp;
using UnityEngine;

namespace SLGGame
{
    public class GSMainDealer_029_JPushOp : ALBasicProtocolMainOrderDealer
    {
        public GSMainDealer_029_JPushOp() : base(29, 5)
        {
            regDealer(new GSSubDealer_029_001_JPushSwitchLoadRes());
            regDealer(new GSSubDealer_029_002_JPushSwitchSettingRes());
        }
    }
}
