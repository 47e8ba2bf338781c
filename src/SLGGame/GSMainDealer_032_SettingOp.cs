/*
 * Builds the settings order dealer for main number 32, whose only sub dealer is 001, matching the
 * 1 passed beside it.
 */
using ALBasicProtocolPack;
using GC2GS.p032_SettingOp;
using UnityEngine;

namespace SLGGame
{
    public class GSMainDealer_032_SettingOp : ALBasicProtocolMainOrderDealer
    {
        public GSMainDealer_032_SettingOp() : base(32, 1)
        {
            regDealer(new GSSubDealer_032_001_ChangeSettingRes());
        }
    }
}
