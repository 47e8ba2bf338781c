/*
 * Single-hero selection for a building job, in which no hero is reported as selected, the cap is
 * never reached and PredicateHero matches no hero. Sorting puts the hero already set at the
 * current setJobIndex first.
 */
using System;
using static SLGGame.HeroModule;

namespace SLGGame
{
	/// <summary>
	/// 设置工作选英雄
	/// </summary>
    public class SetJobSelect : IHeroSelect
    {
		public int MaxSelectNum { get { return 1; } }

        public void SetSelectNum(int _num)
        {
            
        }

        public bool GetSelectedItem(int _heroId)
        {
			return false;
		}

        public bool IsMaxSelectNum()
        {
			return false;
		}

        public int SelectSort(DataHero _hero1, DataHero _hero2)
        {
			int ret = 0;
			int setjobId = Singleton<BuildingSetJobMgr>.instance.GetSetJob(Singleton<BuildingSetJobMgr>.instance.setJobIndex);
			if (_hero1.hero_id == setjobId)
			{
				return -1;
			}
			if (_hero2.hero_id == setjobId)
			{
				return 1;
			}
            var pSetjobInfo1 = Singleton<BuildingSetJobMgr>.instance.ExistJobConfig(_hero1.hero_id);
            var pSetjobInfo2 = Singleton<BuildingSetJobMgr>.instance.ExistJobConfig(_hero2.hero_id);
            // Any result other than -1 becomes 0, so heroes for which ExistJobConfig returns -1
            // sort ahead, and all other heroes tie here.
            if (pSetjobInfo1 != -1) { pSetjobInfo1 = 0; }
            if (pSetjobInfo2 != -1) { pSetjobInfo2 = 0; }
            ret = pSetjobInfo1.CompareTo(pSetjobInfo2);
			if (ret == 0)
			{
				int pBattleteam1 = Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_hero1.hero_id);
				int pBattleteam2 = Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_hero2.hero_id);
				// A hero outside any battle team maps to 99 and sorts after team members, which
				// order by ascending team index; for example team 0, then team 2, then none.
				// Remaining ties go to higher FightPower, then to lower hero_id.
				if (pBattleteam1 == -1) { pBattleteam1 = 99; }
				if (pBattleteam2 == -1) { pBattleteam2 = 99; }
				ret = pBattleteam1.CompareTo(pBattleteam2);
			}
            if (ret == 0) { ret = _hero2.FightPower.CompareTo(_hero1.FightPower); }
            if (ret == 0) { ret = _hero1.hero_id.CompareTo(_hero2.hero_id); }
            return ret;
        }

        public bool PredicateHero(DataHero _hero)
        {
            return false;
        }

        public bool CanSelectHero(int _heroId)
        {
			return true;
		}
	}
}
