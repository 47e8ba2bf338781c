/*
 * Counts usable soldiers per soldier type. Each soldier row is mapped to its building, either the
 * magic barracks or the ordinary barracks, and that building's usable count is read. Counts above
 * zero are gathered into a dictionary keyed by soldier id. GetTeamCanUseArmy then adds what a
 * team's heroes already carry, so its result is barracks stock plus team stock for each type.
 */
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    public partial class BattleTeamMgr
    {
        /// <summary>
        /// 兵营里某种士兵可用的数量
        /// </summary>
        public int GetCanUseArmy(SoliderDoc _solider)
        {
            ArmyBuildingModel _t_barracks = _barracks(_solider.BarracksType);
            // If no building of that type exists, the count is 0, so every soldier row of that
            // barracks type drops out of the totals.
            return _t_barracks == null ? 0 : _t_barracks.GetCanUseArmyModel(_solider.Id).soliderNum;
        }

        /// <summary>
        /// 全部可用士兵（士兵 id → 数量）
        /// </summary>
        public void GetALLBackupsCanUseArmy(ref Dictionary<int, int> _dic)
        {
            // Cleared first, so the caller's dictionary holds only this call's counts, and types
            // with zero soldiers are left out.
            _dic.Clear();
            for (int i = 0; i < SoliderDocTable.Count; i++)
            {
                SoliderDoc _t_doc = SoliderDocTable.SoliderDocs(i);
                int _t_num = GetCanUseArmy(_t_doc);
                if (_t_num > 0)
                    _dic[_t_doc.Id] = _t_num;
            }
        }

        /// <summary>
        /// 某队伍可用的士兵：兵营里可用的加上队伍已带着的
        /// </summary>
        public void GetTeamCanUseArmy(int _teamId, ref Dictionary<int, int> _dic)
        {
            GetALLBackupsCanUseArmy(ref _dic);
            BattleTeamInfo _t_team = GetBattleTeamInfo(_teamId);
            if (_t_team == null)
                return;
            for (int i = 0; i < _t_team.HeroList.Count; i++)
            {
                TeamHeroInfo _t_hero = _t_team.HeroList[i];
                // Empty slots and heroes with no soldier type add nothing.
                if (_t_hero.HeroID == 0 || _t_hero.ArmyType == 0)
                    continue;
                int _t_num;
                _dic.TryGetValue(_t_hero.ArmyType, out _t_num);
                // TryGetValue leaves _t_num at 0 when the type is absent, so a type with an empty
                // barracks still appears. Example: barracks 300 of type 5 and a hero carrying 200
                // of type 5 gives 500; a second hero with type 5 adds on top.
                _dic[_t_hero.ArmyType] = _t_num + _t_hero.ArmyQuanity;
            }
        }

        private static ArmyBuildingModel _barracks(EnumBarracksType _type)
        {
            // Every barracks type other than MagicBarracks maps to the ordinary Barracks building.
            EnumBuildingType _t_building = _type == EnumBarracksType.MagicBarracks ? EnumBuildingType.MagicBarracks : EnumBuildingType.Barracks;
            return Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(_t_building) as ArmyBuildingModel;
        }
    }
}
