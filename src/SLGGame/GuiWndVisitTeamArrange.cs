/*
 * Lets the player pick one of their battle teams to send on a visit to a world city, and previews
 * that team first. OpenWnd stores the target city, then either opens the window or, if it is
 * already shown, just redraws it. While shown, the window listens for the team-select message and
 * for BattleTeamMgr member changes. Every path ends in RefreshTeam, which reads the selected team
 * and redraws the hero slots, the two team skills and the siege apparatus. Visit sends a march
 * request with the city sid and team id, Check requests the city's visit list, and Edit opens the
 * visit editor, whose close callback feeds the chosen team back in.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 造访编队：为要造访的世界城市选队伍（UPDATE_TEAM_ARRANGESELECT），显示队伍的英雄、随军兵器与队伍技能，
    /// 造访（派出队伍造访城市）、编辑（造访编队编辑）、查看（城市的造访队伍列表）。
    /// 预计造访进度只有服务器在造访开始后给出（GC2GS_WorldCityVisitTeamInfo），这里不显示宝箱档位。
    /// </summary>
    public class GuiWndVisitTeamArrange : SLGBasicUIWnd<GuiWndVisitTeamArrange, GuiMonoVisitTeamArrange>
    {
        private WorldCityInfo _m_CityInfo;
        /// <summary>
        /// Holds a team id, not a list index. It starts at 0 and is kept across hide and show, so
        /// reopening broadcasts the last selection again.
        /// </summary>
        private int _m_SelectTeam;
        /// <summary>
        /// The item wrappers are built once from the mono lists and released only in _onDiscard.
        /// Show and hide only display or reset them.
        /// </summary>
        private List<GUIWndArrangeTeamItem> _m_lTeamItems = new List<GUIWndArrangeTeamItem>();
        private List<GUIWndArrangeHeroItem> _m_lHeroItems = new List<GUIWndArrangeHeroItem>();
        private WCGGuiWndSprite _m_IconSkill1;
        private WCGGuiWndSprite _m_IconSkill2;
        private WCGGuiWndSprite _m_IconApparatus;

        public GuiWndVisitTeamArrange()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GuiMonoVisitTeamArrange.assetPath; } }
        protected override string _monoObjName { get { return GuiMonoVisitTeamArrange.objName; } }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            // A null mono list counts as empty, so the window still opens with no team or hero
            // slots.
            for (int i = 0; null != wnd.GUIMonoArrangeTeamItemList && i < wnd.GUIMonoArrangeTeamItemList.Count; i++)
                _m_lTeamItems.Add(new GUIWndArrangeTeamItem(wnd.GUIMonoArrangeTeamItemList[i]));
            for (int i = 0; null != wnd.GUIMonoArrangeHeroItemList && i < wnd.GUIMonoArrangeHeroItemList.Count; i++)
                _m_lHeroItems.Add(new GUIWndArrangeHeroItem(wnd.GUIMonoArrangeHeroItemList[i]));
            _m_IconSkill1 = new WCGGuiWndSprite(wnd.imgSkill1);
            _m_IconSkill2 = new WCGGuiWndSprite(wnd.imgSkill2);
            _m_IconApparatus = new WCGGuiWndSprite(wnd.imgApparatusIcon);

            ALUGUICommon.combineBtnClick(wnd.btnClosed, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.retreatBtn, OnClickClose);
            ALUGUICommon.combineBtnClick(wnd.visitBtn, OnClickVisit);
            ALUGUICommon.combineBtnClick(wnd.editorBtn, OnClickEditor);
            ALUGUICommon.combineBtnClick(wnd.checkBtn, OnClickCheck);
            ALUGUICommon.combineBtnClick(wnd.switchBtn, OnClickSwitch);
        }

        protected override void _onShowWnd()
        {
            // Both subscriptions are removed in _onHideWnd, so selection and member updates are
            // handled only while the window is visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_ARRANGESELECT, OnSelectTeam);
            Singleton<BattleTeamMgr>.instance.onTeamMemberChg += OnTeamMemberChg;
            for (int i = 0; i < _m_lTeamItems.Count; i++)
            {
                _m_lTeamItems[i].showWnd();
                // Each team item is given its position in the list as its index.
                _m_lTeamItems[i].InitInfoShow(i);
            }
            for (int i = 0; i < _m_lHeroItems.Count; i++)
                _m_lHeroItems[i].showWnd();
            // Both box panels start hidden on every show. Afterwards only the switch button
            // toggles the reward panel.
            ALUGUICommon.setGameObjEnable(wnd.boxRootGo, false);
            ALUGUICommon.setGameObjEnable(wnd.boxRewardGo, false);
            // Broadcasts the kept selection so that listeners of the select message start from the
            // same team, including OnSelectTeam, registered just above.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_ARRANGESELECT, _m_SelectTeam);
            RefreshTeam();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_ARRANGESELECT, OnSelectTeam);
            Singleton<BattleTeamMgr>.instance.onTeamMemberChg -= OnTeamMemberChg;
            // Team items are reset on hide but kept for the next show.
            for (int i = 0; i < _m_lTeamItems.Count; i++)
                _m_lTeamItems[i].ResetInfo();
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            for (int i = 0; i < _m_lTeamItems.Count; i++)
                _m_lTeamItems[i].discard();
            for (int i = 0; i < _m_lHeroItems.Count; i++)
                _m_lHeroItems[i].discard();
            _m_lTeamItems.Clear();
            _m_lHeroItems.Clear();
            if (null != _m_IconSkill1) _m_IconSkill1.discard();
            if (null != _m_IconSkill2) _m_IconSkill2.discard();
            if (null != _m_IconApparatus) _m_IconApparatus.discard();
            _m_IconSkill1 = _m_IconSkill2 = _m_IconApparatus = null;
        }

        /// <summary>
        /// 打开对 _cityInfo 的造访编队
        /// </summary>
        public void OpenWnd(WorldCityInfo _cityInfo)
        {
            // The city is stored first, so both the redraw path and the open path see it. When the
            // window is already visible, only the team view is redrawn.
            _m_CityInfo = _cityInfo;
            if (isShow)
                RefreshTeam();
            else
                OpenWnd();
        }

        public WorldCityInfo CityInfo { get { return _m_CityInfo; } }

        private void OnSelectTeam(object _objs)
        {
            // The message payload must be a boxed int team id; unboxing any other type throws
            // here.
            _m_SelectTeam = (int)_objs;
            RefreshTeam();
        }

        private void OnTeamMemberChg(int _teamId)
        {
            // Changes to other teams are ignored.
            if (_teamId == _m_SelectTeam)
                RefreshTeam();
        }

        private void RefreshTeam()
        {
            BattleTeamInfo _t_team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_m_SelectTeam);
            // An unknown team id leaves the previous view as it was.
            if (null == _t_team)
                return;
            for (int i = 0; i < _m_lHeroItems.Count; i++)
            {
                // Only slots that have a hero in the team are redrawn; the remaining slots keep
                // what they last showed.
                if (i < _t_team.HeroList.Count)
                    _m_lHeroItems[i].InitInfoShow(_t_team.HeroList[i], i);
            }
            _refreshSkill(_t_team);
            _refreshApparatus(_t_team);
        }

        private void _refreshSkill(BattleTeamInfo _team)
        {
            // Unlock levels for the two skill slots come from the first two entries of the
            // Astrology unlock table. A missing entry gives level 0, which any existing PetSchool
            // building meets.
            int _t_lock1 = GeneralTable.Instance.AstrologyUnlockLevelLength > 0 ? GeneralTable.Instance.AstrologyUnlockLevel(0) : 0;
            int _t_lock2 = GeneralTable.Instance.AstrologyUnlockLevelLength > 1 ? GeneralTable.Instance.AstrologyUnlockLevel(1) : 0;
            // With no PetSchool building, both slots stay locked. Example: with unlock levels 5
            // and 10 and a PetSchool at level 7, only slot 1 unlocks.
            var _t_model = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.PetSchool);
            _showSkill(_t_model != null && _t_model.Level >= _t_lock1, _t_lock1, _team.WarSkillArrange1, wnd.goSkill1, wnd.BtnLockSkill1, _m_IconSkill1, wnd.txtSkill1, wnd.txtLockSkill1);
            _showSkill(_t_model != null && _t_model.Level >= _t_lock2, _t_lock2, _team.WarSkillArrange2, wnd.goSkill2, wnd.BtnLockSkill2, _m_IconSkill2, wnd.txtSkill2, wnd.txtLockSkill2);
        }

        private void _showSkill(bool _unlock, int _lockLevel, int _skillId, GameObject _goSkill, GameObject _btnLock, WCGGuiWndSprite _icon, UnityEngine.UI.Text _txt, UnityEngine.UI.Text _txtLock)
        {
            // The lock button and lock text are set even when the slot is unlocked, so the text
            // always carries that slot's unlock level.
            ALUGUICommon.setGameObjEnable(_btnLock, !_unlock);
            ALUGUICommon.setLabelTxt(_txtLock, SLGLanguageSqlite.instance.getLanguage("AstrologyUnlock", _lockLevel));
            // Slot content shows only when the slot is unlocked and a skill id is set; id 0 means
            // no skill is arranged.
            ALUGUICommon.setGameObjEnable(_goSkill, _unlock && _skillId != 0);
            if (!_unlock || _skillId == 0)
                return;
            var _t_skill = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(_skillId);
            // An unknown skill id leaves the icon and text from an earlier refresh.
            if (null == _t_skill)
                return;
            if (null != _icon)
                _icon.setTexture(_t_skill.TypeRefData.AstrologyIcon(0).Value.MainId, _t_skill.TypeRefData.AstrologyIcon(0).Value.SubId);
            // Joins the "Level1" language string, the skill level and the localized skill name.
            ALUGUICommon.setLabelTxt(_txt, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _t_skill.RefData.SkillLv,
                SLGLanguageSqlite.instance.GetLanguage(_t_skill.TypeRefData.AstrologyName)));
        }

        /// <summary>
        /// 随军兵器：没解锁兵器（没有 Ordnance 建筑）时显示锁，没带时显示空
        /// </summary>
        private void _refreshApparatus(BattleTeamInfo _team)
        {
            // The apparatus area is locked whenever no Ordnance building exists, whatever
            // OrdnanceID the team holds.
            bool _t_lock = null == Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Ordnance);
            ApparatusItemModel _t_model = _team.OrdnanceID == 0 ? null : ApparatusModel.instance.GetApparatusByType(_team.OrdnanceID);
            // Exactly one of three parts is shown. Lock shows with no Ordnance building, empty
            // shows when unlocked with no apparatus found, and info shows otherwise.
            ALUGUICommon.setGameObjEnable(wnd.goApparatusLock, _t_lock);
            ALUGUICommon.setGameObjEnable(wnd.goApparatusNull, !_t_lock && null == _t_model);
            ALUGUICommon.setGameObjEnable(wnd.goApparatusInfo, !_t_lock && null != _t_model);
            if (_t_lock || null == _t_model)
                return;
            ArmyApparatus _t_ref = _t_model.RefData;
            ALUGUICommon.setLabelTxt(wnd.txtApparatusName, SLGLanguageSqlite.instance.getLanguage(_t_ref.Appname));
            ALUGUICommon.setLabelTxt(wnd.txtApparatusLvl, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _t_ref.AppLv));
            // The icon comes from the Actor row that the apparatus data refers to.
            Actor _t_actor = ActorTable.ActorsByKey(_t_ref.ActorId);
            if (null != _m_IconApparatus)
                _m_IconApparatus.setTexture(_t_actor.Icon.Value.MainId, _t_actor.Icon.Value.SubId);
        }

        private void OnClickClose(GameObject _go)
        {
            hideWnd();
        }

        /// <summary>
        /// 造访：队伍要有英雄且空闲
        /// </summary>
        private void OnClickVisit(GameObject _go)
        {
            // Without a target city, the click does nothing.
            if (null == _m_CityInfo)
                return;
            BattleTeamInfo _t_team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_m_SelectTeam);
            // Checks run in order: the team must have heroes, then it must be free from marching.
            // Each failure shows its own tip and keeps the window open.
            if (null == _t_team || _t_team.GetBattleTeamHeroCount() == 0)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("TeamNoHero"));
                return;
            }
            if (!_t_team.IsMarchingFree())
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_t_team.GetMarchingStatusTip()));
                return;
            }
            // On success, the request is sent and the window closes at once, without waiting for a
            // reply.
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_046_MarchCityVisit(_m_CityInfo.sid, _m_SelectTeam));
            hideWnd();
        }

        private void OnClickEditor(GameObject _go)
        {
            // The editor receives the current team and city, and its close callback returns the
            // team selected there.
            SLGBasicUIWnd<GuiWndVisitTeamEditor, GuiMonoVisitTeamEditor>.instance.ShowWin(_m_SelectTeam, _m_CityInfo, OnEditorClosed);
        }

        private void OnEditorClosed(int _teamId)
        {
            // Adopts the editor's team and broadcasts it so the team items follow, then redraws
            // the preview.
            _m_SelectTeam = _teamId;
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_ARRANGESELECT, _m_SelectTeam);
            RefreshTeam();
        }

        /// <summary>
        /// 查看这座城市正在造访的队伍
        /// </summary>
        private void OnClickCheck(GameObject _go)
        {
            if (null == _m_CityInfo)
                return;
            // Only the request is sent here; nothing in this window shows the result.
            WCGGSClientListener.instance.sendMesByLog(Writer_005_WorldMap.make_005_045_GetCityVisitList(_m_CityInfo.sid));
        }

        private void OnClickSwitch(GameObject _go)
        {
            // Each press flips the reward panel between shown and hidden; every show hides it
            // again.
            ALUGUICommon.setGameObjEnable(wnd.boxRewardGo, !wnd.boxRewardGo.activeSelf);
        }
    }
}
