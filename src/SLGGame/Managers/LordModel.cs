/*
 * Holds the lord's talent points for the two trees and a map from talent type id to learned level,
 * filled from MasterSkillDoc ids sent by the server. SetTalentList replaces the map, SetTalent
 * records one level and ResetTalent clears one tree; GetTalentLevel reads a missing id as level 0.
 * Upgrade checks combine a LordItemModel at the current level, the type's level limit and the
 * prerequisite list in that level's config. GetDocListByType flattens the summary table into title
 * and attribute rows for the attribute overview.
 */
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 领主天赋：战略（军事）与内政两棵天赋树的可用点数，以及已学的天赋等级
    /// </summary>
    public class LordModel : Singleton<LordModel>
    {
        /// <summary>战略天赋点（RusePoint）</summary>
        public int MilitaryNum { get; set; }
        /// <summary>内政天赋点（TalentPoint）</summary>
        public int IteriorNum { get; set; }

        /// <summary>已学的天赋：按天赋 id（MasterSkillTypeDoc），值为等级；没有的为 0 级</summary>
        private Dictionary<int, int> _m_dTalentLevel = new Dictionary<int, int>();

        /// <summary>
        /// 属性一览的一行：分组标题或一项属性
        /// </summary>
        public class AttibuteItem
        {
            public SkillSummaryDoc refData;
            public bool isTitle;
        }

        /// <summary>
        /// 服务器下发的已学天赋（各天赋当前等级的 MasterSkillDoc id），整体替换
        /// </summary>
        public void SetTalentList(List<int> _talentIds)
        {
            // Clearing first makes the list the whole truth: talents missing from it drop to level
            // 0. A null list counts as empty.
            _m_dTalentLevel.Clear();
            for (int i = 0; _talentIds != null && i < _talentIds.Count; i++)
            {
                SetTalent(_talentIds[i]);
            }
        }

        /// <summary>
        /// 一个天赋的新等级（该等级的 MasterSkillDoc id）
        /// </summary>
        public void SetTalent(int _talentId)
        {
            // Unknown ids are ignored rather than throwing, so an id missing from the local table
            // leaves that talent's level unchanged.
            if (!MasterSkillDocTable.ContainsKey(_talentId))
            {
                return;
            }
            MasterSkillDoc _t_doc = MasterSkillDocTable.MasterSkillDocsByKey(_talentId);
            // Keyed by the talent type id, so a later id for the same talent overwrites the level.
            // For example, the ids for level 2 and then level 3 of one talent leave 3.
            _m_dTalentLevel[_t_doc.ScienceId] = _t_doc.ScienceLv;
        }

        /// <summary>
        /// 重置一棵天赋树（EnumTalentType：1 内政 / 2 战略）：该树的天赋都回到 0 级
        /// </summary>
        public void ResetTalent(int _talentType)
        {
            // The keys are copied first because removing from a Dictionary while enumerating its
            // Keys would throw.
            List<int> _t_ids = new List<int>(_m_dTalentLevel.Keys);
            for (int i = 0; i < _t_ids.Count; i++)
            {
                // Removing the entry is enough, because GetTalentLevel reads a missing id as 0.
                // The cast compares the tree enum's number with _talentType.
                if ((int)MasterSkillTypeDocTable.MasterSkillTypeDocsByKey(_t_ids[i]).ScienceType == _talentType)
                {
                    _m_dTalentLevel.Remove(_t_ids[i]);
                }
            }
        }

        /// <summary>天赋 _scienceId（MasterSkillTypeDoc id）的当前等级</summary>
        public int GetTalentLevel(int _scienceId)
        {
            int _t_level;
            return _m_dTalentLevel.TryGetValue(_scienceId, out _t_level) ? _t_level : 0;
        }

        /// <summary>
        /// 天赋 _scienceId 在 _level 级的配置（没有时为空配置）
        /// </summary>
        public static MasterSkillDoc GetMasterSkillDoc(int _scienceId, int _level)
        {
            // Fast path: the derived key is used only when its row really holds this talent and
            // level. Otherwise a full scan finds the row by its ScienceId and ScienceLv fields.
            int _t_key = TransitionUtil.GetScienceSkillID(_scienceId, _level);
            if (MasterSkillDocTable.ContainsKey(_t_key))
            {
                MasterSkillDoc _t_doc = MasterSkillDocTable.MasterSkillDocsByKey(_t_key);
                if (_t_doc.ScienceId == _scienceId && _t_doc.ScienceLv == _level)
                {
                    return _t_doc;
                }
            }
            for (int i = 0; i < MasterSkillDocTable.Count; i++)
            {
                MasterSkillDoc _t_doc = MasterSkillDocTable.MasterSkillDocs(i);
                if (_t_doc.ScienceId == _scienceId && _t_doc.ScienceLv == _level)
                {
                    return _t_doc;
                }
            }
            // Reached only when no row has this talent and level; the result then comes from a
            // lookup on the derived key.
            return MasterSkillDocTable.MasterSkillDocsByKey(_t_key);
        }

        /// <summary>
        /// 天赋（未学时为 0 级）
        /// </summary>
        public LordItemModel GetScienceItemModelBySciencId(int _scienceId)
        {
            return new LordItemModel(_scienceId, GetTalentLevel(_scienceId));
        }

        /// <summary>
        /// 当前等级的前置天赋是否都已达到
        /// </summary>
        public bool IsRequireAchieved(MasterSkillDoc _doc)
        {
            // Each RequireId2 entry is a MasterSkillDoc id meaning "that talent at that level";
            // zero entries are skipped. For example, a requirement whose row is talent 5 at level
            // 2 fails while talent 5 is at level 1.
            for (int i = 0; i < _doc.RequireId2Length; i++)
            {
                int _t_requireId = _doc.RequireId2(i);
                if (_t_requireId == 0)
                {
                    continue;
                }
                MasterSkillDoc _t_require = MasterSkillDocTable.MasterSkillDocsByKey(_t_requireId);
                if (GetTalentLevel(_t_require.ScienceId) < _t_require.ScienceLv)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 天赋能否升级：能时返回升到下一级要的天赋点，满级或前置天赋未达到时为 0
        /// </summary>
        public int IsCanUpgrade(int _scienceId)
        {
            // Returns a cost rather than a bool: 0 means no upgrade is possible.
            LordItemModel _t_item = GetScienceItemModelBySciencId(_scienceId);
            if (_t_item.Level >= _t_item.TypeRefData.ScienceLvLimt)
            {
                return 0;
            }
            // RefData is the current level's config, whose Cost is the price of the next level; at
            // level 0 that is the cost of reaching level 1.
            MasterSkillDoc _t_doc = _t_item.RefData;
            if (!IsRequireAchieved(_t_doc))
            {
                return 0;
            }
            return _t_doc.Cost;
        }

        /// <summary>
        /// 属性一览（内政或军事页签）：按表中顺序，没有被动效果的行是其后各项的分组标题
        /// </summary>
        public List<AttibuteItem> GetDocListByType(bool _isIterior)
        {
            // Interior maps to the Talent skill type; every other choice maps to Military.
            EnumMasterSkillType _t_type = _isIterior ? EnumMasterSkillType.Talent : EnumMasterSkillType.Military;
            List<AttibuteItem> _t_list = new List<AttibuteItem>();
            for (int i = 0; i < SkillSummaryDocTable.Count; i++)
            {
                SkillSummaryDoc _t_doc = SkillSummaryDocTable.SkillSummaryDocs(i);
                if (_t_doc.Type != _t_type)
                {
                    continue;
                }
                AttibuteItem _t_item = new AttibuteItem();
                _t_item.refData = _t_doc;
                // A row without a passive effect becomes the title for the rows after it, so table
                // order alone decides the grouping.
                _t_item.isTitle = _t_doc.PassiveEffectType == EnumPassiveEffectType.None;
                _t_list.Add(_t_item);
            }
            return _t_list;
        }
    }
}
