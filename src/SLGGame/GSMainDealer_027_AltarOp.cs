/*
 * Builds the altar order dealer for main number 27, passed with 3, and registers one sub dealer
 * for each of sub numbers 001 to 003.
 */
using ALBasicProtocolPack;
using GC2GS.p027_AltarOp;
using UnityEngine;

namespace SLGGame
{
    public class GSMainDealer_027_AltarOp : ALBasicProtocolMainOrderDealer
    {
        public GSMainDealer_027_AltarOp() : base(27, 3)
        {
            regDealer(new GSSubDealer_027_001_AltarInfoRes());
            regDealer(new GSSubDealer_027_002_AltarHeroRes());
            regDealer(new GSSubDealer_027_003_AltarFetchRes());
        }
    }
}
