// The treasure forge requests: forge an artifact, cancel the forging, finish it in the free time.
namespace SLGGame
{
    public static partial class GCWriter_014_009_EquipForge
    {
        /// <summary>
        /// Each of the three writers in this file builds a fresh message that holds only the
        /// artifact's refId. They differ only in message type, with sub ids 009, 012 and 013.
        /// </summary>
        public static global::GC2GS.p014_EquipOp.GC2GS_014_009_EquipForge make_014_009_EquipForge(int _refId)
        {
            global::GC2GS.p014_EquipOp.GC2GS_014_009_EquipForge _t_mes = new global::GC2GS.p014_EquipOp.GC2GS_014_009_EquipForge();
            _t_mes.setRefId(_refId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_014_012_EquipForgeCancel
    {
        /// <summary>
        /// Cancel takes a refId just as the forge request does. Nothing here checks that a forging
        /// with that id exists.
        /// </summary>
        public static global::GC2GS.p014_EquipOp.GC2GS_014_012_EquipForgeCancel make_014_012_EquipForgeCancel(int _refId)
        {
            global::GC2GS.p014_EquipOp.GC2GS_014_012_EquipForgeCancel _t_mes = new global::GC2GS.p014_EquipOp.GC2GS_014_012_EquipForgeCancel();
            _t_mes.setRefId(_refId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_014_013_EquipForgeFreeTime
    {
        /// <summary>
        /// Returns the free-time request unsent, with refId stored unchanged.
        /// </summary>
        public static global::GC2GS.p014_EquipOp.GC2GS_014_013_EquipForgeFreeTime make_014_013_EquipForgeFreeTime(int _refId)
        {
            global::GC2GS.p014_EquipOp.GC2GS_014_013_EquipForgeFreeTime _t_mes = new global::GC2GS.p014_EquipOp.GC2GS_014_013_EquipForgeFreeTime();
            _t_mes.setRefId(_refId);
            return _t_mes;
        }
    }
}
