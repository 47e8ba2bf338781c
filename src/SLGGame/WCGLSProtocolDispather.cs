/*
 * Registers handlers for the basic-op and login-op message groups so incoming login-server
 * messages reach them.
 */
using UnityEngine;
using WCGLS2GC.p001_BasicOp;
using WCGLS2GC.p001_LoginOp;
using ALBasicProtocolPack;
using SLGGame;
using GarvaFen;



namespace SLGGame
{
    public class WCGLSProtocolDispather : ALBasicProtocolDispather
    {
        public WCGLSProtocolDispather()
        {
            this.RegProtocol(new WCGLSMainDealer_000_BasicOp());
            this.RegProtocol(new WCGLSMainDealer_001_LoginOp());
        }
    }
}
