/*
 * Stores strength scores received per server StrengthType under the matching display type, and
 * answers display queries. Heading types are never stored. Their value is computed on each call by
 * summing their members from _g_dGroups. The total uses a stored Total score when one exists, and
 * otherwise the sum of the four headings. A type reads 0 until SetStrengthPoint has stored a score
 * for it.
 */
using System;
using System.Collections.Generic;

namespace SLGGame
{
    /// <summary>
    /// 玩家实力评分：服务器按 StrengthType 给各项分数（013_008），界面按 StrengthClientType 显示；
    /// 分组标题（经济、战斗、将领、英雄）是组内各项之和
    /// </summary>
    public class StrengthMgr : Singleton<StrengthMgr>
    {
        /// <summary>各项分数，按界面的类型</summary>
        private Dictionary<StrengthClientType, long> _m_dPoints = new Dictionary<StrengthClientType, long>();

        /// <summary>标题与它下面的各项</summary>
        private static readonly Dictionary<StrengthClientType, StrengthClientType[]> _g_dGroups = new Dictionary<StrengthClientType, StrengthClientType[]>
        {
            { StrengthClientType.Develop, new[] { StrengthClientType.Build, StrengthClientType.Science } },
            { StrengthClientType.Battle, new[] { StrengthClientType.ArmyApparatus, StrengthClientType.ArmySkill, StrengthClientType.Solider } },
            { StrengthClientType.Lord, new[] { StrengthClientType.LordSkill } },
            { StrengthClientType.Hero, new[] { StrengthClientType.Card, StrengthClientType.Equip, StrengthClientType.Artifact } },
        };

        /// <summary>
        /// 请求各项分数
        /// </summary>
        public void ReqStrengthList()
        {
            WCGGSClientListener.instance.sendMesByLog(Writer_013_MainCity.make_013_008_StrengthScoreList());
        }

        /// <summary>
        /// 服务器的一项分数：类型按名字对到界面的类型（服务器的英雄分数是界面的卡牌一项）
        /// </summary>
        public void SetStrengthPoint(int _strengthType, long _score)
        {
            // Unknown numeric types are ignored instead of being cast to an undefined enum value.
            if (!Enum.IsDefined(typeof(StrengthType), _strengthType))
                return;
            StrengthType _t_type = (StrengthType)_strengthType;
            StrengthClientType _t_clientType;
            if (_t_type == StrengthType.Hero)
                _t_clientType = StrengthClientType.Card;
            else if (!Enum.TryParse(_t_type.ToString(), out _t_clientType))
                return;
            // A later score for the same type overwrites the earlier one.
            _m_dPoints[_t_clientType] = _score;
        }

        /// <summary>
        /// 一项的分数；标题为组内各项之和
        /// </summary>
        public long GetPoint(StrengthClientType _type)
        {
            StrengthClientType[] _t_group;
            // Headings add up their members, and members with no score count as 0. For example,
            // with Build 100 and Science 50 stored, Develop returns 150.
            if (_g_dGroups.TryGetValue(_type, out _t_group))
            {
                long _t_sum = 0;
                for (int i = 0; i < _t_group.Length; i++)
                    _t_sum += GetPoint(_t_group[i]);
                return _t_sum;
            }
            long _t_point;
            return _m_dPoints.TryGetValue(_type, out _t_point) ? _t_point : 0;
        }

        /// <summary>
        /// 总分：服务器给了总分用总分，否则为各组之和
        /// </summary>
        public long GetTotalPoint()
        {
            long _t_total;
            // A stored Total wins even if it differs from the sum of the groups.
            if (_m_dPoints.TryGetValue(StrengthClientType.Total, out _t_total))
                return _t_total;
            long _t_sum = 0;
            // For example, with no Total and Develop 150, Battle 300, Lord 0 and Hero 200, the
            // result is 650.
            foreach (StrengthClientType _t_title in _g_dGroups.Keys)
                _t_sum += GetPoint(_t_title);
            return _t_sum;
        }
    }
}
