// Generated-style pushers that the bridges call for the mail's enums (MailBattleResult, ShareReportSourceType): each hands
// the value to the translator like the others in WrapPusher.cs.
using RealStatePtr = System.IntPtr;

namespace XLua
{
    public partial class ObjectTranslator
    {
        public void PushSLGGameMailBattleResult(RealStatePtr L, SLGGame.MailBattleResult val)
        {
            PushAny(L, val);
        }

        public void PushSLGGameShareReportSourceType(RealStatePtr L, SLGGame.ShareReportSourceType val)
        {
            PushAny(L, val);
        }
    }
}
