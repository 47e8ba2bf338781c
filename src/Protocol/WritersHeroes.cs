// The request writers the hero, team and castle-appointment managers send through: each make_ builds one request message from its arguments.
using System.Collections.Generic;

namespace SLGGame
{
    public static partial class Writer_004_Actor
    {
        /// <summary>
        /// The writer only builds and returns the message and does no network I/O; the team id and
        /// the soldier list are its only fields.
        /// </summary>
        public static global::GC2GS.p004_ActorOp.GC2GS_004_003_ActorSoldiers make_004_003_ActorSoldiers(int _teamId, List<global::GC2GS.GC2GS_ActorSoldierInfo> _soldiers)
        {
            global::GC2GS.p004_ActorOp.GC2GS_004_003_ActorSoldiers _t_mes = new global::GC2GS.p004_ActorOp.GC2GS_004_003_ActorSoldiers();
            _t_mes.setTeamId(_teamId);
            // new List copies the caller's list, so adding or removing soldiers in _soldiers after
            // this call leaves the message unchanged; the soldier info objects themselves are
            // shared, not cloned, and a null _soldiers throws ArgumentNullException here.
            _t_mes.setSoldiers(new List<global::GC2GS.GC2GS_ActorSoldierInfo>(_soldiers));
            return _t_mes;
        }
        public static global::GC2GS.p004_ActorOp.GC2GS_004_011_ActorCastleJobJoin make_004_011_ActorCastleJobJoin(int _actorId, int _index)
        {
            global::GC2GS.p004_ActorOp.GC2GS_004_011_ActorCastleJobJoin _t_mes = new global::GC2GS.p004_ActorOp.GC2GS_004_011_ActorCastleJobJoin();
            _t_mes.setActorId(_actorId);
            _t_mes.setIndex(_index);
            return _t_mes;
        }
        public static global::GC2GS.p004_ActorOp.GC2GS_004_012_ActorCastleJobRemove make_004_012_ActorCastleJobRemove(int _actorId, int _index)
        {
            global::GC2GS.p004_ActorOp.GC2GS_004_012_ActorCastleJobRemove _t_mes = new global::GC2GS.p004_ActorOp.GC2GS_004_012_ActorCastleJobRemove();
            _t_mes.setActorId(_actorId);
            _t_mes.setIndex(_index);
            return _t_mes;
        }
        public static global::GC2GS.p004_ActorOp.GC2GS_004_014_ActorCastleJobExchange make_004_014_ActorCastleJobExchange(int _actorId, int _index)
        {
            global::GC2GS.p004_ActorOp.GC2GS_004_014_ActorCastleJobExchange _t_mes = new global::GC2GS.p004_ActorOp.GC2GS_004_014_ActorCastleJobExchange();
            _t_mes.setActorId(_actorId);
            _t_mes.setIndex(_index);
            return _t_mes;
        }
    }
}

namespace SLGGame
{
    public static partial class Writer_022_Pub
    {
        /// <summary>
        /// The task sid is a long while the actor ids are ints.
        /// </summary>
        public static global::GC2GS.p022_PubOp.GC2GS_022_002_PubTaskProcessing make_022_002_PubTaskProcessing(long _taskSid, List<int> _actorIds)
        {
            global::GC2GS.p022_PubOp.GC2GS_022_002_PubTaskProcessing _t_mes = new global::GC2GS.p022_PubOp.GC2GS_022_002_PubTaskProcessing();
            _t_mes.setTaskSid(_taskSid);
            // The singular-named setter takes the whole id list; the copy means later edits to
            // _actorIds do not reach the built message.
            _t_mes.setActorId(new List<int>(_actorIds));
            return _t_mes;
        }
    }
}

namespace SLGGame
{
    public static partial class Writer_027_Altar
    {
        /// <summary>
        /// Info and fetch requests carry no fields, so each call just returns a fresh empty
        /// message.
        /// </summary>
        public static global::GC2GS.p027_AltarOp.GC2GS_027_001_AltarInfo make_027_001_AltarInfo()
        {
            return new global::GC2GS.p027_AltarOp.GC2GS_027_001_AltarInfo();
        }
        public static global::GC2GS.p027_AltarOp.GC2GS_027_002_AltarHero make_027_002_AltarHero(global::SLGGame.RefData.EnumAltarType _altarType, DrawTimesType _drawTimes)
        {
            global::GC2GS.p027_AltarOp.GC2GS_027_002_AltarHero _t_mes = new global::GC2GS.p027_AltarOp.GC2GS_027_002_AltarHero();
            // The enum is narrowed to a byte, so only the low 8 bits of its numeric value are
            // sent: in the default unchecked context, 3 stays 3 and 260 would become 4.
            _t_mes.setAltarType((byte)_altarType);
            // The draw field gets whatever DrawCardMgr.GetDrawCount returns for the DrawTimesType,
            // not the enum's own numeric value.
            _t_mes.setDrawTimes(DrawCardMgr.GetDrawCount(_drawTimes));
            return _t_mes;
        }
        public static global::GC2GS.p027_AltarOp.GC2GS_027_003_AltarFetch make_027_003_AltarFetch()
        {
            return new global::GC2GS.p027_AltarOp.GC2GS_027_003_AltarFetch();
        }
        /// <summary>
        /// This sits in the altar writer class but builds a p028_ActivityOp message; it fills the
        /// same two fields the same way as make_027_002, so a change to either encoding should be
        /// mirrored in the other.
        /// </summary>
        public static global::GC2GS.p028_ActivityOp.GC2GS_028_015_ActivityAltarHero make_028_015_ActivityAltarHero(global::SLGGame.RefData.EnumAltarType _altarType, DrawTimesType _drawTimes)
        {
            global::GC2GS.p028_ActivityOp.GC2GS_028_015_ActivityAltarHero _t_mes = new global::GC2GS.p028_ActivityOp.GC2GS_028_015_ActivityAltarHero();
            _t_mes.setAltarType((byte)_altarType);
            _t_mes.setDrawTimes(DrawCardMgr.GetDrawCount(_drawTimes));
            return _t_mes;
        }
    }
}

namespace SLGGame
{
    public static partial class Writer_008_TeamSkill
    {
        /// <summary>
        /// Team id, slot and skill id are all ints, so argument order matters and is not checked by
        /// the compiler.
        /// </summary>
        public static global::GC2GS.p008_TeamOp.GC2GS_008_010_TeamPutOnSkill make_008_010_TeamPutOnSkill(int _teamId, int _slot, int _skillId)
        {
            global::GC2GS.p008_TeamOp.GC2GS_008_010_TeamPutOnSkill _t_mes = new global::GC2GS.p008_TeamOp.GC2GS_008_010_TeamPutOnSkill();
            _t_mes.setTeamId(_teamId);
            _t_mes.setSlot(_slot);
            _t_mes.setSkillId(_skillId);
            return _t_mes;
        }
        /// <summary>
        /// Taking a skill off names only the team and slot; no skill id is sent.
        /// </summary>
        public static global::GC2GS.p008_TeamOp.GC2GS_008_011_TeamPutDownSkill make_008_011_TeamPutDownSkill(int _teamId, int _slot)
        {
            global::GC2GS.p008_TeamOp.GC2GS_008_011_TeamPutDownSkill _t_mes = new global::GC2GS.p008_TeamOp.GC2GS_008_011_TeamPutDownSkill();
            _t_mes.setTeamId(_teamId);
            _t_mes.setSlot(_slot);
            return _t_mes;
        }
    }
}
