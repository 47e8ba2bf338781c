/*
 * Shared base for team-editing windows. A subclass hands over its view's controls once through
 * _initTeamEdit, which wraps them and wires the buttons and camp toggles. Each showing registers
 * the slot and team-change handlers, closes any open picker and calls RefreshTeam, and hiding
 * unregisters them. RefreshTeam reloads the team from BattleTeamMgr and redraws the heroes, siege
 * item, subclass extras, skills and halos, in that order. The hero picker follows _m_SelectSlot:
 * -1 means closed, and any other value is the slot whose candidates are listed, filtered by the
 * chosen camp.
 */
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 编队类界面（编队、造访编队、竞技场编队）共用的部分：所编队伍（_teamId）的英雄格（点击打开英雄选择，按阵营过滤）、
    /// 随军兵器、光环、两个队伍技能（星术，PetSchool 等级解锁）与关闭按钮。各界面的视图不同：子类在 _onWndInitDone 里
    /// 把视图里的这些控件填进 TeamEditParts 交给 _initTeamEdit，自己另有的内容在 _onRefreshTeam 里显示。
    /// </summary>
    public abstract class _ATWCGTeamEditWnd<T, M> : SLGBasicUIWnd<T, M>
        where T : _AALBasicLoadObj, IUIController, new()
        where M : _AALBasicUIWndMono
    {
        /// <summary>
        /// 视图里编队类界面共有的控件；界面没有的留空
        /// </summary>
        protected class TeamEditParts
        {
            /// <summary>
            /// teamDetailItemList and haloItemList must be non-null lists, though they may be
            /// empty, because _initTeamEdit reads their Count.
            /// </summary>
            public GameObject btnClosed, btnHalo, btnFirstSkillLock, btnSecondSkillLock, btnSkill1, btnSkill2;
            public GameObject goAddFirstSkill, goAddSecondSkill, goHeroSelect, goSiegeEquipmentSelect, goEffect, goClosedSelect, btnClosedHeroSelect;
            public Image imgFirstSkill, imgSecondSkill;
            public Text txtFirstSkill, txtSecondSkill, txtSkillLock1, txtSkillLock2;
            public List<GUIMonoTeamDetailItem> teamDetailItemList;
            public List<GUIMonoHaloItem> haloItemList;
            public GUIMonoTeamDetailSiegeItem teamDetailSiegeItem;
            public GUIMonoHeroSelectGrid heroSelectGrid;
            public Toggle togAll, togHistory, togMyth, togFantasy;
            /// <summary>编队与造访编队才有：队伍列表、自动补兵勾选、补兵按钮</summary>
            public List<GUIMonoTeamListItem> teamListItemList;
            public GameObject goMark, btnSupply, btnSupplyComplete, btnAutoSupply;
        }

        protected TeamEditParts _m_Parts;
        /// <summary>
        /// The team being drawn. Each RefreshTeam reloads it, and it is null when BattleTeamMgr has
        /// no such team.
        /// </summary>
        protected BattleTeamInfo _m_Teaminfo;
        /// <summary>英雄选择打开时选中的英雄格与其中的英雄</summary>
        private int _m_SelectSlot = -1;
        private int _m_SelectHeroID;
        /// <summary>
        /// None stands for all camps, and togAll selects it.
        /// </summary>
        private EnumActorCampType _m_CampType = EnumActorCampType.None;

        /// <summary>
        /// An unlock level stays 0 when the general table has fewer entries, so that skill unlocks
        /// as soon as a PetSchool exists.
        /// </summary>
        private int _m_Skill1LockLevel;
        private int _m_Skill2LockLevel;
        private string _m_Skill1LockTip;
        private string _m_Skill2LockTip;
        private WCGGuiWndSprite _m_IconFirstSkill;
        private WCGGuiWndSprite _m_IconSecondSkill;

        /// <summary>
        /// Wrappers around the view's items, built once in _initTeamEdit and emptied in _onDiscard.
        /// </summary>
        private List<GUIWndTeamDetailItem> teamDetailItemList = new List<GUIWndTeamDetailItem>();
        private List<GUIWndHaloItem> haloItemList = new List<GUIWndHaloItem>();
        /// <summary>
        /// Reused buffer of halo ids in display order.
        /// </summary>
        private List<int> _m_ShowHalo = new List<int>();
        private GUIWndTeamDetailSiegeItem gUIWndTeamDetailSiegeItem;
        private GUIWndHeroSelectGrid _m_HeroSelectGrid;

        protected _ATWCGTeamEditWnd()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        /// <summary>所编的队伍</summary>
        protected abstract int _teamId { get; }

        #region 重写基类方法
        protected virtual void _initTeamEdit(TeamEditParts _parts)
        {
            // Call this once per view: the wrapper lists are added to, not replaced, and
            // _onShowWnd needs _m_Parts to be set.
            _m_Parts = _parts;
            _m_IconFirstSkill = new WCGGuiWndSprite(_parts.imgFirstSkill);
            // Skill icons are wrapped so their textures can be dropped on reset and released on
            // discard.
            _m_IconSecondSkill = new WCGGuiWndSprite(_parts.imgSecondSkill);

            if (GeneralTable.Instance.AstrologyUnlockLevelLength > 0)
                _m_Skill1LockLevel = GeneralTable.Instance.AstrologyUnlockLevel(0);
            if (GeneralTable.Instance.AstrologyUnlockLevelLength > 1)
                _m_Skill2LockLevel = GeneralTable.Instance.AstrologyUnlockLevel(1);
            // The tip texts are built once here and reused by both the lock labels and the lock
            // buttons.
            _m_Skill1LockTip = SLGLanguageSqlite.instance.getLanguage("AstrologyUnlock", _m_Skill1LockLevel);
            _m_Skill2LockTip = SLGLanguageSqlite.instance.getLanguage("AstrologyUnlock", _m_Skill2LockLevel);
            ALUGUICommon.setLabelTxt(_parts.txtSkillLock1, _m_Skill1LockTip);
            ALUGUICommon.setLabelTxt(_parts.txtSkillLock2, _m_Skill2LockTip);

            if (null != _parts.teamDetailSiegeItem)
                gUIWndTeamDetailSiegeItem = new GUIWndTeamDetailSiegeItem(_parts.teamDetailSiegeItem);
            for (int i = 0; i < _parts.teamDetailItemList.Count; i++)
                teamDetailItemList.Add(new GUIWndTeamDetailItem(_parts.teamDetailItemList[i]));
            for (int i = 0; i < _parts.haloItemList.Count; i++)
                haloItemList.Add(new GUIWndHaloItem(_parts.haloItemList[i]));
            if (null != _parts.heroSelectGrid)
                _m_HeroSelectGrid = new GUIWndHeroSelectGrid(_parts.heroSelectGrid);

            ALUGUICommon.combineBtnClick(_parts.btnClosed, BtnClosedOnClick);
            ALUGUICommon.combineBtnClick(_parts.btnHalo, BtnHaloOnClick);
            ALUGUICommon.combineBtnClick(_parts.btnFirstSkillLock, BtnSkillLockOnClick1);
            ALUGUICommon.combineBtnClick(_parts.btnSecondSkillLock, BtnSkillLockOnClick2);
            ALUGUICommon.combineBtnClick(_parts.btnSkill1, BtnTeamSkillOnClick1);
            ALUGUICommon.combineBtnClick(_parts.btnSkill2, BtnTeamSkillOnClick2);
            ALUGUICommon.combineBtnClick(_parts.btnClosedHeroSelect, BtnClosedHeroSelectOnClick);
            // Both controls lead to the same close handler.
            ALUGUICommon.combineBtnClick(_parts.goClosedSelect, BtnClosedHeroSelectOnClick);

            _addCampToggle(_parts.togAll, EnumActorCampType.None);
            _addCampToggle(_parts.togHistory, EnumActorCampType.History);
            _addCampToggle(_parts.togMyth, EnumActorCampType.Myth);
            _addCampToggle(_parts.togFantasy, EnumActorCampType.Fantasy);
        }

        /// <summary>
        /// A null toggle is skipped, so views without camp filters still work.
        /// </summary>
        private void _addCampToggle(Toggle _tog, EnumActorCampType _type)
        {
            if (null == _tog)
                return;
            _tog.onValueChanged.AddListener((bool _isOn) =>
            {
                // Without this check, a toggle being switched off would also set its own camp and
                // refresh.
                if (!_isOn)
                    return;
                _m_CampType = _type;
                // With the picker closed this only stores the camp, because _refreshHeroSelect
                // returns early while _m_SelectSlot is negative.
                _refreshHeroSelect();
            });
        }

        protected override void _onShowWnd()
        {
            // Each registration is paired with its removal in _onHideWnd, so these handlers run
            // only while the window is shown.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_SELECTOPENBATTLE, OpenHeroSelect);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_SELECTCLOSEDBATTLE, CloseHeroSelect);
            Singleton<BattleTeamMgr>.instance.onTeamMemberChg += OnTeamMemberChg;

            for (int i = 0; i < teamDetailItemList.Count; i++)
                teamDetailItemList[i].showWnd();
            for (int i = 0; i < haloItemList.Count; i++)
                haloItemList[i].showWnd();
            if (null != gUIWndTeamDetailSiegeItem)
                gUIWndTeamDetailSiegeItem.showWnd();

            // Each showing starts with the hero picker and the siege equipment selection closed,
            // before the team is drawn.
            _closeHeroSelect();
            ALUGUICommon.setGameObjEnable(_m_Parts.goSiegeEquipmentSelect, false);
            RefreshTeam();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_SELECTOPENBATTLE, OpenHeroSelect);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_SELECTCLOSEDBATTLE, CloseHeroSelect);
            // Hiding also closes the picker, so no slot stays selected while the window is away.
            Singleton<BattleTeamMgr>.instance.onTeamMemberChg -= OnTeamMemberChg;
            _closeHeroSelect();
        }

        protected override void _onReset()
        {
            // Reset only drops the loaded skill textures; the wrappers stay for the next showing.
            if (null != _m_IconFirstSkill)
                _m_IconFirstSkill.discardTexture();
            if (null != _m_IconSecondSkill)
                _m_IconSecondSkill.discardTexture();
        }

        protected override void _onDiscard()
        {
            if (null != _m_IconFirstSkill)
                _m_IconFirstSkill.discard();
            if (null != _m_IconSecondSkill)
                _m_IconSecondSkill.discard();
            _m_IconFirstSkill = null;
            _m_IconSecondSkill = null;
            // Every wrapper is released and the lists are cleared, so a later _initTeamEdit starts
            // from empty.
            for (int i = 0; i < teamDetailItemList.Count; i++)
                teamDetailItemList[i].discard();
            for (int i = 0; i < haloItemList.Count; i++)
                haloItemList[i].discard();
            teamDetailItemList.Clear();
            haloItemList.Clear();
            if (null != gUIWndTeamDetailSiegeItem)
                gUIWndTeamDetailSiegeItem.discard();
            gUIWndTeamDetailSiegeItem = null;
            if (null != _m_HeroSelectGrid)
                _m_HeroSelectGrid.discard();
            _m_HeroSelectGrid = null;
        }
        #endregion

        #region 刷新
        private void OnTeamMemberChg(int _changedTeamId)
        {
            // A change to another team can only affect the team list, so the rest of the window is
            // left as it is.
            if (_changedTeamId != _teamId)
            {
                _refreshTeamList();
                return;
            }
            RefreshTeam();
            // 英雄选择开着时，按新的队伍刷新（上阵、下阵后）
            if (_m_SelectSlot >= 0 && null != _m_Teaminfo && _m_SelectSlot < _m_Teaminfo.HeroList.Count)
            {
                // The hero in the open slot may have changed, so its id is read again before the
                // picker redraws.
                _m_SelectHeroID = _m_Teaminfo.HeroList[_m_SelectSlot].HeroID;
                _refreshHeroSelect();
            }
        }

        protected void RefreshTeam()
        {
            // _refreshTeamList runs even when the team is missing. Everything after it needs
            // _m_Teaminfo, which RefreshSkill and RefreshHalo read without a null check.
            _m_Teaminfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_teamId);
            _refreshTeamList();
            if (null == _m_Teaminfo)
                return;

            // Stops at the shorter of the item list and the team's hero list, so extra items keep
            // their old contents.
            for (int i = 0; i < teamDetailItemList.Count && i < _m_Teaminfo.HeroList.Count; i++)
                teamDetailItemList[i].InitInfo(_m_Teaminfo.HeroList[i], _teamId);
            if (null != gUIWndTeamDetailSiegeItem)
                gUIWndTeamDetailSiegeItem.InitInfo(_m_Teaminfo.OrdnanceID, _teamId);

            _onRefreshTeam();
            RefreshSkill();
            RefreshHalo();
        }

        /// <summary>队伍列表（有的界面才有）按所选队伍刷新</summary>
        protected virtual void _refreshTeamList()
        {
        }

        /// <summary>所编队伍（_m_Teaminfo）刷新时，显示子类另有的内容</summary>
        protected virtual void _onRefreshTeam()
        {
        }

        /// <summary>
        /// 光环：队伍有的光环在前，不够格数时按光环 id 从 1 起补上队伍没有的
        /// </summary>
        private void RefreshHalo()
        {
            _m_ShowHalo.Clear();
            _m_ShowHalo.AddRange(_m_Teaminfo.TeamHaloList);
            // Example: with team halos [3], three halo items and five halo docs, ids 1 and 2 are
            // added, giving [3, 1, 2]. The ids tried run from 1 to HaloDocTable.Count and stop
            // once every item has an id.
            for (int i = 0; i < HaloDocTable.Count && _m_ShowHalo.Count < haloItemList.Count; i++)
            {
                if (!_m_ShowHalo.Contains(i + 1))
                    _m_ShowHalo.Add(i + 1);
            }
            // Items beyond the collected ids are hidden, and each shown item also receives the
            // team's own halo list.
            for (int i = 0; i < haloItemList.Count; i++)
            {
                if (i < _m_ShowHalo.Count)
                {
                    haloItemList[i].showWnd();
                    haloItemList[i].InitializeInfo(HaloDocTable.HaloDocsByKey(_m_ShowHalo[i]), _m_Teaminfo.TeamHaloList, false);
                }
                else
                {
                    haloItemList[i].hideWnd();
                }
            }
        }

        /// <summary>
        /// 队伍技能（星术）：PetSchool 等级够才解锁；解锁后显示装上的技能，没装时显示添加
        /// </summary>
        private void RefreshSkill()
        {
            var _t_model = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.PetSchool);
            // Without a PetSchool both skills stay locked, and each lock button shows only while
            // its skill is locked.
            bool _t_unlock1 = _t_model != null && _t_model.Level >= _m_Skill1LockLevel;
            bool _t_unlock2 = _t_model != null && _t_model.Level >= _m_Skill2LockLevel;
            ALUGUICommon.setGameObjEnable(_m_Parts.btnFirstSkillLock, !_t_unlock1);
            ALUGUICommon.setGameObjEnable(_m_Parts.btnSecondSkillLock, !_t_unlock2);
            _showSkill(_t_unlock1, _m_Teaminfo.WarSkillArrange1, _m_Parts.imgFirstSkill, _m_IconFirstSkill, _m_Parts.txtFirstSkill, _m_Parts.goAddFirstSkill);
            _showSkill(_t_unlock2, _m_Teaminfo.WarSkillArrange2, _m_Parts.imgSecondSkill, _m_IconSecondSkill, _m_Parts.txtSecondSkill, _m_Parts.goAddSecondSkill);
        }

        private void _showSkill(bool _unlock, int _skillId, Image _img, WCGGuiWndSprite _icon, Text _txt, GameObject _goAdd)
        {
            // Skill id 0 means an empty slot, so the add marker shows instead of the icon. When
            // the skill is locked, neither shows and the text is cleared.
            ALUGUICommon.setGameObjEnable(_img, _unlock && _skillId != 0);
            ALUGUICommon.setGameObjEnable(_goAdd, _unlock && _skillId == 0);
            if (!_unlock || _skillId == 0)
            {
                ALUGUICommon.setLabelTxt(_txt, string.Empty);
                return;
            }
            var _t_skill = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(_skillId);
            if (null == _t_skill)
                return;
            if (null != _icon)
                _icon.setTexture(_t_skill.TypeRefData.AstrologyIcon(0).Value.MainId, _t_skill.TypeRefData.AstrologyIcon(0).Value.SubId);
            // The text is the Level1 string, then the skill level, then the skill name, joined by
            // StringBuild.
            ALUGUICommon.setLabelTxt(_txt, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _t_skill.RefData.SkillLv,
                SLGLanguageSqlite.instance.GetLanguage(_t_skill.TypeRefData.AstrologyName)));
        }
        #endregion

        #region 英雄选择
        /// <summary>
        /// 英雄格点击（UPDATE_TEAM_SELECTOPENBATTLE）：打开该格的英雄选择
        /// </summary>
        private void OpenHeroSelect(object _objs)
        {
            // The message payload must be a SlgMsgTeamEdit; any other object throws on the cast.
            SlgMsgTeamEdit _t_msg = (SlgMsgTeamEdit)_objs;
            _m_SelectSlot = _t_msg.slot;
            _m_SelectHeroID = _t_msg.heroId;
            ALUGUICommon.setGameObjEnable(_m_Parts.goHeroSelect, true);
            ALUGUICommon.setGameObjEnable(_m_Parts.goEffect, true);
            // Tells listeners which slot is selected; _closeHeroSelect sends -1 for none.
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_SELECTBATTLESLOT, _m_SelectSlot);
            _refreshHeroSelect();
        }

        private void _refreshHeroSelect()
        {
            // Does nothing while the picker is closed or the view has no picker grid.
            if (_m_SelectSlot < 0 || null == _m_HeroSelectGrid)
                return;
            _m_HeroSelectGrid.ShowWin(_m_SelectHeroID);
            _refreshHeroList(_m_HeroSelectGrid, _m_SelectSlot, _m_CampType);
        }

        /// <summary>英雄选择列出可放进英雄格 _slot 的英雄</summary>
        protected virtual void _refreshHeroList(GUIWndHeroSelectGrid _grid, int _slot, EnumActorCampType _campType)
        {
            // Overridable; by default the grid lists heroes for this slot, this team and the camp
            // filter.
            _grid.RefreshList(_slot, _teamId, _campType);
        }

        private void CloseHeroSelect(object _objs)
        {
            _closeHeroSelect();
        }

        protected void _closeHeroSelect()
        {
            // With no view loaded there are no controls to hide, so nothing is reset, not even the
            // selection.
            if (null == wnd)
                return;
            // Setting the slot to -1 makes later camp changes and team updates skip the picker.
            _m_SelectSlot = -1;
            _m_SelectHeroID = 0;
            if (null != _m_HeroSelectGrid && _m_HeroSelectGrid.isShow)
                _m_HeroSelectGrid.hideWnd();
            ALUGUICommon.setGameObjEnable(_m_Parts.goHeroSelect, false);
            ALUGUICommon.setGameObjEnable(_m_Parts.goEffect, false);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_SELECTBATTLESLOT, -1);
        }

        private void BtnClosedHeroSelectOnClick(GameObject _go)
        {
            _closeHeroSelect();
        }
        #endregion

        #region 按钮
        private void BtnClosedOnClick(GameObject _go)
        {
            hideWnd();
        }

        private void BtnHaloOnClick(GameObject _go)
        {
            if (null == _m_Teaminfo)
                return;
            // Shows the team's own halos in the overview; without a team, nothing opens.
            SLGBasicUIWnd<GUIWndHaloOverview, GUIMonoHaloOverview>.instance.ShowWnd(_m_Teaminfo.TeamHaloList);
        }

        private void BtnSkillLockOnClick1(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(_m_Skill1LockTip);
        }

        private void BtnSkillLockOnClick2(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(_m_Skill2LockTip);
        }

        private void BtnTeamSkillOnClick1(GameObject _go)
        {
            _openSkillSelect(1);
        }

        private void BtnTeamSkillOnClick2(GameObject _go)
        {
            _openSkillSelect(2);
        }

        private void _openSkillSelect(int _slot)
        {
            // The skill picker opens only when _isTeamFree allows it. _slot is 1 for the first
            // skill and 2 for the second.
            if (!_isTeamFree())
                return;
            SLGBasicUIWnd<GUIWndAstrologySelect, GUIMonoAstrologySelect>.instance.OpenWnd(_teamId, _slot);
        }

        /// <summary>队伍能否换技能、补兵（默认都能）；不能时提示原因</summary>
        protected virtual bool _isTeamFree()
        {
            return true;
        }
        #endregion
    }
}
