/*
 * Accepts enter-queue messages from the login server, and handling one has no effect.
 */
using UnityEngine;
using WCGLS2GC.p001_BasicOp;
using SLGGame;

namespace SLGGame
{
    public class WCGLSSubDealer_001_004_EnterQueue : WCGSubDealer<WCGLS2GC_001_004_EnterQueue>
    {

        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, WCGLS2GC_001_004_EnterQueue _msg)
        {

        }

    }

}
