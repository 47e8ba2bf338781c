/*
 * An empty class with no members.
 */
using UnityEngine;
using WCGLS2GC.p001_BasicOp;
using ALBasicProtocolPack;

namespace SLGGame
{
    public class WCGLSWriter_000_BasicOp
    {
    }
}
