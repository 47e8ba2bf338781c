// Pusher for SLGGame.ShareReportSourceType, in the shape of the generated pushers of WrapPusher.cs.
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class ObjectTranslator
    {
        public void PushSLGGameShareReportSourceType(RealStatePtr L, SLGGame.ShareReportSourceType val)
        {
            PushAny(L, val);
        }
    }
}
