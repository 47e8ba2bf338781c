namespace SLGGame
{
    /// <summary>
    /// GET_TEAM_HERO_NUM: holds while the team (TeamIndex) has at least HeroNum heroes in its
    /// slots; a missing team has none.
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
            var info = _stepConditionInfo as SLGTutorialStepConditionGetTeamHeroNum;
            BattleTeamInfo team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(info.TeamIndex);
            int count = 0;
            if (team != null)
            {
                for (int i = 0; i < team.HeroList.Count; i++)
                {
                    if (team.HeroList[i].HeroID != 0)
                        count++;
                }
            }
            return count >= info.HeroNum;
        }
    }
}
