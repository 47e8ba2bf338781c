namespace SLGGame
{
    /// <summary>
    /// GET_TEAM_HERO_NUM: holds while the team (TeamIndex) has at least HeroNum heroes on it; a
    /// slot counts when its HeroID is non-zero, and a missing team has none.
    /// </summary>
    public class GetTeamHeroNum : SLGTutorialStepConditionDealer
    {
        public override SLGTutorialStepConditionType stepConditionType
        {
            get
            {
                return SLGTutorialStepConditionType.GET_TEAM_HERO_NUM;
            }
        }

        public override bool DealTutorialEffect(_AWCGTutorialStepConditionInfo _stepConditionInfo)
        {
            var stepConditionInfo = _stepConditionInfo as SLGTutorialStepConditionGetTeamHeroNum;
            BattleTeamInfo _t_team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(stepConditionInfo.TeamIndex);
            int _t_num = 0;
            if (_t_team != null)
            {
                for (int i = 0; i < _t_team.HeroList.Count; i++)
                {
                    if (_t_team.HeroList[i].HeroID != 0)
                        _t_num++;
                }
            }
            return _t_num >= stepConditionInfo.HeroNum;
        }
    }
}
