/*
 * Selection rules backed by the pub task conditions window's selectHeroList. The cap defaults to 1
 * and is settable, selected heroes sort first, and PredicateHero is true for heroes in
 * GuildPubMgr's inActionHeroList.
 */
using System;
using System.Linq;
using static SLGGame.HeroModule;

namespace SLGGame
{
    public class PubHeroSelect : IHeroSelect 
    {
        private  int maxSelectNum = 1;

        public int MaxSelectNum
        {
            get { return maxSelectNum; }
        }

        public void SetSelectNum(int _num)
        {
            maxSelectNum = _num;
        }

        public bool IsMaxSelectNum()
        {
            // Uses >= so that a selection already above the cap, for example after SetSelectNum
            // lowers it, still counts as full.
            return SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.selectHeroList.Count >= MaxSelectNum;

        }

        public bool GetSelectedItem(int _heroId)
        {
            return SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.selectHeroList.Contains(_heroId);
        }

        public int SelectSort(DataHero _hero1, DataHero _hero2)
        {
            int ret = 0;
            int int1 = SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.selectHeroList.Contains(_hero1.hero_id) ? -1 : 1; //选择过的人,越靠前
            int int2 = SLGBasicUIWnd<GUIWndPubTaskConditions, GUIMonoPubTaskConditions>.instance.selectHeroList.Contains(_hero2.hero_id) ? -1 : 1; //选择过的人,越靠前
            // Selected heroes map to -1 and the others to 1, so a selected hero compares lower.
            // Ties go to higher FightPower, then to lower hero_id. For example, two unselected
            // heroes with power 500 and 300 put the 500 hero first.
            ret = int1.CompareTo(int2);
            if (ret == 0) { ret = _hero2.FightPower.CompareTo(_hero1.FightPower); }
            if (ret == 0) { ret = _hero1.hero_id.CompareTo(_hero2.hero_id); }
            return ret;
        }

        public bool PredicateHero(DataHero _hero)
        {
            return Singleton<GuildPubMgr>.instance.inActionHeroList.Contains(_hero.hero_id);
        }

        public bool CanSelectHero(int _heroId)
        {
            return true;
        }
    }


}
