/*
 * Extends a city building with barracks and hospital state: the troop being recruited, the wounded
 * being healed, the wounded still waiting, and the soldiers available. Each entry resolves its
 * soldier and actor configs from the same soldier id when it is built. The recruit or heal
 * countdown ticks in _update alongside the base upgrade countdown and stops at 0.
 * GetManageProgress turns the countdown into a fraction of ManageTotalTime.
 */
using System.Collections.Generic;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 兵营（招募）与医院（治疗）：正在招募或治疗的士兵及其倒计时，兵营里可用的士兵，医院里的伤兵
    /// </summary>
    public class ArmyBuildingModel : BaseBuildingModel
    {
        /// <summary>
        /// 一种士兵及其数量（招募中、治疗中、可用或受伤）
        /// </summary>
        public class RecruitOrCureModel
        {
            public SoliderDoc refData;
            /// <summary>士兵对应的角色配置（名字、图标、兵种、品质）</summary>
            public Actor actorRefData;
            public int soliderNum;

            public RecruitOrCureModel(int _soliderId, int _num)
            {
                // The same soldier id is used as the key in both the soldier and actor tables.
                refData = SoliderDocTable.SoliderDocsByKey(_soliderId);
                actorRefData = ActorTable.ActorsByKey(_soliderId);
                soliderNum = _num;
            }
        }

        /// <summary>正在招募的士兵（没有为 null）</summary>
        public RecruitOrCureModel recruiting;
        /// <summary>正在治疗的伤兵</summary>
        public List<RecruitOrCureModel> cureingList = new List<RecruitOrCureModel>();
        /// <summary>医院里等待治疗的伤兵，按士兵 id</summary>
        public Dictionary<int, RecruitOrCureModel> woundedDict = new Dictionary<int, RecruitOrCureModel>();
        /// <summary>兵营里可用的士兵，按士兵 id</summary>
        private Dictionary<int, RecruitOrCureModel> _m_dSolider = new Dictionary<int, RecruitOrCureModel>();

        public ArmyBuildingState BuildingState;
        /// <summary>招募或治疗的剩余秒数</summary>
        public float ManageTime { get; private set; }
        public long ManageTotalTime { get; private set; }

        public ArmyBuildingModel(BuildingInfo _refData) : base(_refData)
        {
        }

        public ArmyBuildingModel(GC2GS_BldgInfo info, BuildingInfo _refData) : base(info, _refData)
        {
        }

        public override void _update(object _objs)
        {
            // The base upgrade countdown is ticked first, then the recruit or heal countdown.
            base._update(_objs);
            // Ticking runs only while time remains, so a finished countdown stays at 0.
            if (ManageTime > 0f)
                SetManageTime(ManageTime - Time.unscaledDeltaTime);
        }

        public void SetManageTime(float _time)
        {
            // Negative values are clamped to 0, so a long frame cannot push the time below zero.
            ManageTime = _time < 0f ? 0f : _time;
        }

        public void SetManageTotalTime(long _time)
        {
            ManageTotalTime = _time;
        }

        /// <summary>
        /// 招募或治疗已完成的比例 0..1
        /// </summary>
        public float GetManageProgress()
        {
            if (ManageTotalTime <= 0)
                return 0f;
            // The division is done in float. Example: total 100 and 25 seconds left give 0.75; a
            // total of 0 gives 0.
            return Mathf.Clamp01(1f - ManageTime / ManageTotalTime);
        }

        public void SetRecruiting(int _soliderId, int _num)
        {
            // This replaces any earlier recruiting entry, since only one troop type is recruited
            // at a time.
            recruiting = new RecruitOrCureModel(_soliderId, _num);
        }

        public void AddCureModel(int _soliderId, int _num)
        {
            // Entries are appended without merging. The same soldier id can appear twice:
            // GetCureingModel returns the first one, while GetCureingAllNum adds them all.
            cureingList.Add(new RecruitOrCureModel(_soliderId, _num));
        }

        public RecruitOrCureModel GetCureingModel(int _soliderId)
        {
            for (int i = 0; i < cureingList.Count; i++)
            {
                if (cureingList[i].refData.Id == _soliderId)
                    return cureingList[i];
            }
            return null;
        }

        public int GetCureingAllNum()
        {
            int _t_num = 0;
            for (int i = 0; i < cureingList.Count; i++)
                _t_num += cureingList[i].soliderNum;
            return _t_num;
        }

        public int GetWoundedAllNum()
        {
            int _t_num = 0;
            foreach (RecruitOrCureModel _t_model in woundedDict.Values)
                _t_num += _t_model.soliderNum;
            return _t_num;
        }

        /// <summary>
        /// 伤兵数量（医院）
        /// </summary>
        public void SetWounded(int _soliderId, int _num)
        {
            // A count of 0 or below removes the entry, so woundedDict holds only positive counts.
            // Example: setting 5 and then 0 leaves no entry.
            if (_num <= 0)
                woundedDict.Remove(_soliderId);
            else
                woundedDict[_soliderId] = new RecruitOrCureModel(_soliderId, _num);
        }

        /// <summary>
        /// 可用士兵数量（兵营）
        /// </summary>
        public void SetSolider(int _soliderId, int _num)
        {
            // Unlike SetWounded, zero counts are stored too.
            _m_dSolider[_soliderId] = new RecruitOrCureModel(_soliderId, _num);
        }

        /// <summary>
        /// 兵营里某种可用的士兵（没有时数量为 0）
        /// </summary>
        public RecruitOrCureModel GetCanUseArmyModel(int _soliderId)
        {
            RecruitOrCureModel _t_model;
            if (!_m_dSolider.TryGetValue(_soliderId, out _t_model))
                _t_model = new RecruitOrCureModel(_soliderId, 0);
            return _t_model;
        }
    }
}
