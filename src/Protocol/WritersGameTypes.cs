// The game protocol's request writers whose arguments are the game's own types (battle checks, map positions, enums).
using System;
using System.Collections.Generic;
using GC2GS;
using UnityEngine;

namespace SLGGame
{
    public static partial class GCWriter_016_001_LevelList
    {
        public static GC2GS.p016_LevelOp.GC2GS_016_006_LevelCommit make_016_006_LevelCommit(int _fightResult, int _star, int _refId, int _teamId,
            List<SLGBattle.CheckAttrValue> _hero, List<SLGBattle.CheckAttrValue> _enemy)
        {
            GC2GS.p016_LevelOp.GC2GS_016_006_LevelCommit _t_mes = new GC2GS.p016_LevelOp.GC2GS_016_006_LevelCommit();
            _t_mes.setFightResult(_fightResult);
            _t_mes.setStar(_star);
            _t_mes.setRefId(_refId);
            _t_mes.setTeamId(_teamId);
            // The hero and enemy lists go through the same conversion, so both sides follow the
            // same rules for null input and ordering.
            _t_mes.setHero(_makeAttrChecks(_hero));
            _t_mes.setEnemy(_makeAttrChecks(_enemy));
            return _t_mes;
        }

        private static List<GC2GS_ActorAttrCheck> _makeAttrChecks(List<SLGBattle.CheckAttrValue> _checks)
        {
            List<GC2GS_ActorAttrCheck> _t_res = new List<GC2GS_ActorAttrCheck>();
            // A null list becomes an empty one rather than an exception. Only the outer list is
            // checked: an entry whose attrs is null throws NullReferenceException in the inner
            // loop.
            if (_checks == null)
                return _t_res;
            for (int i = 0; i < _checks.Count; i++)
            {
                GC2GS_ActorAttrCheck _t_check = new GC2GS_ActorAttrCheck();
                _t_check.setActorId(_checks[i].actorId);
                for (int j = 0; j < _checks[i].attrs.Count; j++)
                {
                    GC2GS_AttrValue _t_attr = new GC2GS_AttrValue();
                    _t_attr.setAttributeType(_checks[i].attrs[j].attributeType);
                    _t_attr.setValue(_checks[i].attrs[j].value);
                    // Attributes are appended to the list that getAttrs() returns, not passed to a
                    // setter. Two checks, the first with three attrs and the second with none,
                    // give two ActorAttrChecks holding three and zero AttrValues, in input order.
                    _t_check.getAttrs().Add(_t_attr);
                }
                _t_res.Add(_t_check);
            }
            return _t_res;
        }
    }

    public static partial class GCWriter_018_001_ChatSend
    {
        /// <summary>频道为枚举值时</summary>
        public static GC2GS.p018_ChatOp.GC2GS_018_001_ChatSend make_018_001_ChatSend(Enum _channel, string _content, int _targetId)
        {
            // Convert.ToInt32 turns the enum into its underlying integer, so a member with value 3
            // becomes channel 3. A null channel becomes 0, and a value that does not fit in an int
            // throws OverflowException.
            return make_018_001_ChatSend(Convert.ToInt32(_channel), _content, _targetId);
        }
    }

    public static class GCWriter_031_002_DoSpy
    {
        public static GC2GS.p031_SpyOp.GC2GS_031_002_DoSpy make_031_002_DoSpy(Vector2 _pos)
        {
            GC2GS.p031_SpyOp.GC2GS_031_002_DoSpy _t_mes = new GC2GS.p031_SpyOp.GC2GS_031_002_DoSpy();
            // The Vector2's float x and y are copied directly, with no rounding to whole cells
            // here.
            _t_mes.setX(_pos.x);
            _t_mes.setY(_pos.y);
            return _t_mes;
        }
    }

    public static class GCWriter_031_005_SelectSpyTarget
    {
        public static GC2GS.p031_SpyOp.GC2GS_031_005_SelectSpyTarget make_031_005_SelectSpyTarget(Vector2 _pos)
        {
            GC2GS.p031_SpyOp.GC2GS_031_005_SelectSpyTarget _t_mes = new GC2GS.p031_SpyOp.GC2GS_031_005_SelectSpyTarget();
            // Copies the position the same way as make_031_002_DoSpy, into a SelectSpyTarget
            // message.
            _t_mes.setX(_pos.x);
            _t_mes.setY(_pos.y);
            return _t_mes;
        }
    }
}
