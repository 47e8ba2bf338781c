// Request writers of the soldier buildings and the ordnance (GC2GS.p003_BldgOp): recruit, cure, apparatus upgrade and their cancels.
using System.Collections.Generic;

namespace SLGGame
{
    public static partial class Writer_003_CityBuild
    {
        /// <summary>
        /// 招募士兵：_type 0 按时间招募，1 花水晶立即完成
        /// </summary>
        public static global::GC2GS.p003_BldgOp.GC2GS_003_006_Recruit make_006_Recruit(int _soldierType, int _quanity, int _type, long _bldgUid)
        {
            global::GC2GS.p003_BldgOp.GC2GS_003_006_Recruit _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_006_Recruit();
            _t_mes.setSoldierType(_soldierType);
            _t_mes.setQuanity(_quanity);
            _t_mes.setType(_type);
            _t_mes.setBldgUid(_bldgUid);
            return _t_mes;
        }
        public static global::GC2GS.p003_BldgOp.GC2GS_003_007_CancelRecruit make_007_CancelRecruit(long _bldgUid)
        {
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
            List<global::GC2GS.GC2GS_SoldierInfo> _t_list = new List<global::GC2GS.GC2GS_SoldierInfo>();
            foreach (KeyValuePair<int, int> _t_pair in _cureNum)
            {
                if (_t_pair.Value <= 0)
                    continue;
                global::GC2GS.GC2GS_SoldierInfo _t_info = new global::GC2GS.GC2GS_SoldierInfo();
                _t_info.setType(_t_pair.Key);
                _t_info.setQuanity(_t_pair.Value);
                _t_list.Add(_t_info);
            }
            _t_mes.setSoldiers(_t_list);
            return _t_mes;
        }
        public static global::GC2GS.p003_BldgOp.GC2GS_003_017_CancelCure make_017_CancelCure()
        {
            return new global::GC2GS.p003_BldgOp.GC2GS_003_017_CancelCure();
        }
        /// <summary>
        /// 升级机关武备：_type 0 按时间升级，1 花水晶立即完成
        /// </summary>
        public static global::GC2GS.p003_BldgOp.GC2GS_003_012_UpApparatus make_012_UpApparatus(int _apparatusId, int _type)
        {
            global::GC2GS.p003_BldgOp.GC2GS_003_012_UpApparatus _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_012_UpApparatus();
            _t_mes.setApparatusId(_apparatusId);
            _t_mes.setType(_type);
            return _t_mes;
        }
        public static global::GC2GS.p003_BldgOp.GC2GS_003_014_CancelUpApparatus make_014_CancelUpApparatus(int _apparatusId)
        {
            global::GC2GS.p003_BldgOp.GC2GS_003_014_CancelUpApparatus _t_mes = new global::GC2GS.p003_BldgOp.GC2GS_003_014_CancelUpApparatus();
            _t_mes.setApparatusId(_apparatusId);
            return _t_mes;
        }
    }
}
