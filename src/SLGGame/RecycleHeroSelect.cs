/*
 * Single-hero selection in which no hero is reported as selected and the cap is never reached.
 * Heroes sort by Level, then FightPower, both descending, then by hero_id ascending. PredicateHero
 * is true only for heroes at Level 1, StarLevel 0 and RundStage 0. CanSelectHero guards heroes who
 * sit in a battle team or the arena team.
 */
using System;
using static SLGGame.HeroModule;

namespace SLGGame
{
    public class RecycleHeroSelect : IHeroSelect 
    {
        public int MaxSelectNum { get { return 1; } }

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
            ret = _hero2.Level.CompareTo(_hero1.Level);
            if (ret == 0) { ret = _hero2.FightPower.CompareTo(_hero1.FightPower); }
            if (ret == 0) { ret = _hero1.hero_id.CompareTo(_hero2.hero_id); }

            return ret;
        }

        public bool PredicateHero(DataHero _hero)
        {
            return _hero.Level == 1 && _hero.StarLevel == 0 && _hero.RundStage == 0;
        }

        public void SetSelectNum(int _num)
        {
            
        }

        public bool CanSelectHero(int _heroId)
        {
            int battle_team = Singleton<BattleTeamMgr>.instance.IsHeroInBattleTeam(_heroId);
            // -1 means the hero is in no battle team. If the team is not marching-free apart from
            // garrison, its status tip is shown. If it is free, a confirmation opens,
            // UPDATE_HERO_SELECTED_ADD is sent only on confirm, and false is returned now.
            if (battle_team != -1)
            {
                BattleTeamInfo battleTeamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(battle_team);
                if (!battleTeamInfo.IsMarchingFreeExceptGarrison())
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(battleTeamInfo.GetMarchingStatusTip()));
                }
                else
                {
                    SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(SLGLanguageSqlite.instance.GetLanguage("HeroArrayTips"), () =>
                    {
                        SlgMsgSend.SendMsg(SlgMsgType.UPDATE_HERO_SELECTED_ADD, new SlgMsgInt(_heroId));
                    }, null, true);
                    return false;
                }

                // This line is reached only from the not-free branch, so it always returns false.
                return battleTeamInfo.IsMarchingFreeExceptGarrison();
            }
            if (Singleton<BattleTeamMgr>.instance.IsHeroInArenaTeam(_heroId))
            {
                var dataBattleteamInfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(4);
                // Refuses with a tip when the arena team holds this hero alone.
                if (dataBattleteamInfo.GetBattleTeamHeroCount() == 1)
                {
                    SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("HeroArrayNoTips"));
                    return false;
                }
            }

            return true;
        }
    }
}
