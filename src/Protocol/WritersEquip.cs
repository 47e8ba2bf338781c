// The equipment request writers: each make_ builds one GC2GS.p014_EquipOp request from its arguments.
using System.Collections.Generic;

namespace SLGGame
{
    public static partial class GCWriter_014_001_EquipPutOn
    {
        public static global::GC2GS.p014_EquipOp.GC2GS_014_001_EquipPutOn make_014_001_EquipPutOn(int _actorId, List<long> _equipSids)
        {
            global::GC2GS.p014_EquipOp.GC2GS_014_001_EquipPutOn _t_mes = new global::GC2GS.p014_EquipOp.GC2GS_014_001_EquipPutOn();
            _t_mes.setActorId(_actorId);
            // A new List<long> copy of _equipSids is stored, so later changes to the caller's list
            // do not reach this copy. A null _equipSids makes the List constructor throw
            // ArgumentNullException.
            _t_mes.setEquipSid(new List<long>(_equipSids));
            return _t_mes;
        }
    }

    public static partial class GCWriter_014_002_EquipTakeOff
    {
        public static global::GC2GS.p014_EquipOp.GC2GS_014_002_EquipTakeOff make_014_002_EquipTakeOff(List<long> _equipSids)
        {
            global::GC2GS.p014_EquipOp.GC2GS_014_002_EquipTakeOff _t_mes = new global::GC2GS.p014_EquipOp.GC2GS_014_002_EquipTakeOff();
            // Take-off copies the list in the same way but carries no actor id, so only the
            // equipment sids identify what is taken off.
            _t_mes.setEquipSid(new List<long>(_equipSids));
            return _t_mes;
        }
    }

    public static partial class GCWriter_014_003_EquipStrengthen
    {
        public static global::GC2GS.p014_EquipOp.GC2GS_014_003_EquipStrengthen make_014_003_EquipStrengthen(long _equipSid)
        {
            global::GC2GS.p014_EquipOp.GC2GS_014_003_EquipStrengthen _t_mes = new global::GC2GS.p014_EquipOp.GC2GS_014_003_EquipStrengthen();
            // Strengthen and make_014_007_EquipAutoStrengthen build identical payloads, one long
            // equipment sid, and differ only in message type.
            _t_mes.setEquipSid(_equipSid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_014_007_EquipAutoStrengthen
    {
        public static global::GC2GS.p014_EquipOp.GC2GS_014_007_EquipAutoStrengthen make_014_007_EquipAutoStrengthen(long _equipSid)
        {
            global::GC2GS.p014_EquipOp.GC2GS_014_007_EquipAutoStrengthen _t_mes = new global::GC2GS.p014_EquipOp.GC2GS_014_007_EquipAutoStrengthen();
            _t_mes.setEquipSid(_equipSid);
            return _t_mes;
        }
    }

    public static partial class GCWriter_014_016_EquipOneKeyStrengthen
    {
        public static global::GC2GS.p014_EquipOp.GC2GS_014_016_EquipOneKeyStrengthen make_014_016_EquipOneKeyStrengthen(int _actorId)
        {
            global::GC2GS.p014_EquipOp.GC2GS_014_016_EquipOneKeyStrengthen _t_mes = new global::GC2GS.p014_EquipOp.GC2GS_014_016_EquipOneKeyStrengthen();
            // One-key strengthen names an actor by its int id instead of listing equipment sids.
            _t_mes.setActorId(_actorId);
            return _t_mes;
        }
    }
}
