/*
 * Accepts queue head index messages from the login server, and handling one has no effect.
 */
using UnityEngine;
using WCGLS2GC.p001_BasicOp;
using SLGGame;

namespace SLGGame
{
    public class WCGLSSubDealer_001_005_RetQueueHeadIdx : WCGSubDealer<WCGLS2GC_001_005_RetQueueHeadIdx>
    {

        protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, WCGLS2GC_001_005_RetQueueHeadIdx _msg)
        {

        }
    }
}
