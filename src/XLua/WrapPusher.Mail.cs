// The mail enums' pushers (the mail report's result and where a shared report comes from), as the
// other enum pushers in WrapPusher.cs: the hotfix bridges of the mail windows push them to Lua.
namespace XLua
{
    using RealStatePtr = System.IntPtr;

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
