// Request writers of a new building, of the soldier buildings and the ordnance (GC2GS.p003_BldgOp): recruit, cure, apparatus upgrade and their cancels;
// and of the recycle building: hero rebirth, hero and equipment decomposition.
using System.Collections.Generic;

namespace SLGGame
{
    public static partial class Writer_003_CityBuild
    {
        /// <summary>
        /// 建造新建筑：配置 id，放在地图 _mapId 的格子 (_posX, _posZ)（建筑左下角）
        /// </summary>
        public static global::GC2GS.p003_BldgOp.GC2GS_003_001_AddNewBldg make_001_AddNewBldg(int _id, int _mapId, int _posX, int _posZ)
        {
            // The four ints are stored in the order id, map, x, z. There is no range or occupancy
            // check here, so an invalid cell still produces a message.
            global::GC2GS.p003_BldgOp.GC2GS_003_001_AddNewBldg _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_001_AddNewBldg();
            _t_mes.setId(_id);
            _t_mes.setMapId(_mapId);
            _t_mes.setPosX(_posX);
            _t_mes.setPosZ(_posZ);
            return _t_mes;
        }
        /// <summary>
        /// 招募士兵：_type 0 按时间招募，1 花水晶立即完成
        /// </summary>
        public static global::GC2GS.p003_BldgOp.GC2GS_003_006_Recruit make_006_Recruit(int _soldierType, int _quanity, int _type, long _bldgUid)
        {
            // Every argument is copied unchanged, including _quanity, so a zero or negative
            // quantity and any _type other than 0 or 1 still go into the message.
            global::GC2GS.p003_BldgOp.GC2GS_003_006_Recruit _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_006_Recruit();
            _t_mes.setSoldierType(_soldierType);
            _t_mes.setQuanity(_quanity);
            _t_mes.setType(_type);
            _t_mes.setBldgUid(_bldgUid);
            return _t_mes;
        }
        public static global::GC2GS.p003_BldgOp.GC2GS_003_007_CancelRecruit make_007_CancelRecruit(long _bldgUid)
        {
            // Cancelling needs only the building uid, the same long passed as _bldgUid to
            // make_006_Recruit.
            global::GC2GS.p003_BldgOp.GC2GS_003_007_CancelRecruit _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_007_CancelRecruit();
            _t_mes.setBldgUid(_bldgUid);
            return _t_mes;
        }
        /// <summary>
        /// 治疗伤兵：_type 0 按时间治疗，1 花水晶立即完成；_cureNum 为士兵 id → 治疗数量（数量为 0 的不发）
        /// </summary>
        public static global::GC2GS.p003_BldgOp.GC2GS_003_016_Cure make_016_Cure(int _type, Dictionary<int, int> _cureNum)
        {
            global::GC2GS.p003_BldgOp.GC2GS_003_016_Cure _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_016_Cure();
            _t_mes.setType(_type);
            // The soldier list is rebuilt from the dictionary on each call, with one
            // GC2GS_SoldierInfo per kept entry, in the dictionary's enumeration order.
            List<global::GC2GS.GC2GS_SoldierInfo> _t_list = new List<global::GC2GS.GC2GS_SoldierInfo>();
            // A null _cureNum makes this foreach throw NullReferenceException. An empty
            // dictionary, or one whose counts are all zero or less, yields an empty list.
            foreach (KeyValuePair<int, int> _t_pair in _cureNum)
            {
                // Negative counts are dropped as well as zero: {101: 5, 102: 0, 103: -2} yields a
                // single entry with type 101 and quanity 5.
                if (_t_pair.Value <= 0)
                    continue;
                global::GC2GS.GC2GS_SoldierInfo _t_info = new global::GC2GS.GC2GS_SoldierInfo();
                _t_info.setType(_t_pair.Key);
                _t_info.setQuanity(_t_pair.Value);
                _t_list.Add(_t_info);
            }
            // setSoldiers is always called, even with an empty list.
            _t_mes.setSoldiers(_t_list);
            return _t_mes;
        }
        public static global::GC2GS.p003_BldgOp.GC2GS_003_017_CancelCure make_017_CancelCure()
        {
            // Cancelling a cure takes no id, unlike make_007_CancelRecruit, which names the
            // building by uid.
            return new global::GC2GS.p003_BldgOp.GC2GS_003_017_CancelCure();
        }
        /// <summary>
        /// 升级机关武备：_type 0 按时间升级，1 花水晶立即完成
        /// </summary>
        public static global::GC2GS.p003_BldgOp.GC2GS_003_012_UpApparatus make_012_UpApparatus(int _apparatusId, int _type)
        {
            // The apparatus id and mode are stored unchanged; a _type other than 0 or 1 is not
            // rejected here.
            global::GC2GS.p003_BldgOp.GC2GS_003_012_UpApparatus _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_012_UpApparatus();
            _t_mes.setApparatusId(_apparatusId);
            _t_mes.setType(_type);
            return _t_mes;
        }
        public static global::GC2GS.p003_BldgOp.GC2GS_003_014_CancelUpApparatus make_014_CancelUpApparatus(int _apparatusId)
        {
            // Cancelling names the apparatus by the same int id passed to make_012_UpApparatus.
            global::GC2GS.p003_BldgOp.GC2GS_003_014_CancelUpApparatus _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_014_CancelUpApparatus();
            _t_mes.setApparatusId(_apparatusId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_004_009_ActorRebirth
    {
        public static global::GC2GS.p004_ActorOp.GC2GS_004_009_ActorRebirth make_004_009_ActorRebirth(int _actorId)
        {
            global::GC2GS.p004_ActorOp.GC2GS_004_009_ActorRebirth _t_mes = new global::GC2GS.p004_ActorOp.GC2GS_004_009_ActorRebirth();
            _t_mes.setActorId(_actorId);
            return _t_mes;
        }
    }

    public static partial class GCWriter_004_010_ActorResolve
    {
        public static global::GC2GS.p004_ActorOp.GC2GS_004_010_ActorResolve make_004_010_ActorResolve(List<int> _actorIds)
        {
            global::GC2GS.p004_ActorOp.GC2GS_004_010_ActorResolve _t_mes = new global::GC2GS.p004_ActorOp.GC2GS_004_010_ActorResolve();
            // The caller's list is handed to setActorIds with no copy made here, unlike
            // make_014_001_EquipPutOn, and a null list is not checked.
            _t_mes.setActorIds(_actorIds);
            return _t_mes;
        }
    }

    public static partial class GCWriter_014_008_EquipResolve
    {
        public static global::GC2GS.p014_EquipOp.GC2GS_014_008_EquipResolve make_014_008_EquipResolve(List<long> _equipSids)
        {
            global::GC2GS.p014_EquipOp.GC2GS_014_008_EquipResolve _t_mes = new global::GC2GS.p014_EquipOp.GC2GS_014_008_EquipResolve();
            // The long equipment sids are passed the same way as the actor ids above: uncopied and
            // unchecked for null or duplicates.
            _t_mes.setEquipSids(_equipSids);
            return _t_mes;
        }
    }
}
