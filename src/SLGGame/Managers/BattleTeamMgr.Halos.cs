/*
 * Works out which halos a battle-report team activates: for every halo row it counts the heroes
 * with a non-zero id whose actor camp matches the halo's camp, and it adds the halo id once that
 * count reaches the required number.
 */
using System.Collections.Generic;
using SLGBattle;
using SLGGame.RefData;

namespace SLGGame
{
    public partial class BattleTeamMgr
    {
        /// <summary>
        /// 战报队伍激活的光环：同阵营的英雄数达到光环要求的人数（野怪队伍没有下发的光环时由此补上）
        /// </summary>
        public void GetTeamHaloList(ref List<int> _halos, List<HeroServerData> _heroes)
        {
            if (_halos == null)
                _halos = new List<int>();
            _halos.Clear();
            for (int i = 0; i < HaloDocTable.Count; i++)
            {
                HaloDoc _t_halo = HaloDocTable.HaloDocs(i);
                int _t_num = 0;
                for (int j = 0; j < _heroes.Count; j++)
                {
                    if (_heroes[j].HeroId != 0 && ActorTable.ActorsByKey(_heroes[j].HeroId).ActorCampType == _t_halo.HaloCamp)
                        _t_num++;
                }
                // The count must be above zero, so a halo that requires 0 heroes still needs one
                // matching hero. Example: HaloNum 3 with 2 matching heroes is not added.
                if (_t_num > 0 && _t_num >= _t_halo.HaloNum)
                    _halos.Add(_t_halo.Id);
            }
        }
    }
}
