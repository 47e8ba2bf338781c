// The request writers the managers send through (part managers): each make_ builds one request message from its arguments.
namespace SLGGame
{
    public static partial class GSWriter_001_PlayerOp
    {
        public static global::GC2GS.p001_BasicOp.GC2GS_001_002_GetMyUserInfo make_001_002_GetMyUserInfo()
        {
            global::GC2GS.p001_BasicOp.GC2GS_001_002_GetMyUserInfo _t_mes = new global::GC2GS.p001_BasicOp.GC2GS_001_002_GetMyUserInfo();
            return _t_mes;
        }
        public static global::GC2GS.p001_BasicOp.GC2GS_001_005_GetServerTime make_001_005_GetServerTime()
        {
            global::GC2GS.p001_BasicOp.GC2GS_001_005_GetServerTime _t_mes = new global::GC2GS.p001_BasicOp.GC2GS_001_005_GetServerTime();
            return _t_mes;
        }
    }
}
