// The pub (tavern task) request writers: each make_ builds one GC2GS.p022_PubOp request.
namespace SLGGame
{
    public static partial class GCWriter_022_001_PubTaskList
    {
        /// <summary>
        /// Each pub writer has its own class and returns a new message with no fields set, so two
        /// calls give two independent messages.
        /// </summary>
        public static global::GC2GS.p022_PubOp.GC2GS_022_001_PubTaskList make_022_001_PubTaskList()
        {
            return new global::GC2GS.p022_PubOp.GC2GS_022_001_PubTaskList();
        }
    }

    public static partial class GCWriter_022_005_PubTaskCrystalRefresh
    {
        public static global::GC2GS.p022_PubOp.GC2GS_022_005_PubTaskCrystalRefresh make_022_005_PubTaskCrystalRefresh()
        {
            return new global::GC2GS.p022_PubOp.GC2GS_022_005_PubTaskCrystalRefresh();
        }
    }
}
