using System;
using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 造访编队编辑：与编队界面相同（队伍列表、英雄格、兵器、光环、队伍技能、补兵），英雄选择按要造访的城市
    /// 推荐（城市要求的造访属性）。英雄格的拖放仍经编队界面的 DragHeroID / DragRefresh。
    /// 预计造访进度只有服务器在造访开始后给出，这里不显示宝箱档位。关闭时以所选队伍回调。
    /// </summary>
    public class GuiWndVisitTeamEditor : SLGBasicUIWnd<GuiWndVisitTeamEditor, GuiMonoVisitTeamEditor>
    {
        public delegate void TeamEditorEvent();

        /// <summary>切换队伍后调用</summary>
        public TeamEditorEvent TeamSelectShow;
        private int selectTeam;
        private BattleTeamInfo _m_Teaminfo;
        private Action<int> _m_CallBack;
        private WorldCityInfo _m_CityInfo;
        /// <summary>英雄选择打开时选中的英雄格与其中的英雄</summary>
        private int _m_SelectSlot = -1;
        private int _m_SelectHeroID;
        private EnumActorCampType _m_CampType = EnumActorCampType.None;

        private int _m_Skill1LockLevel;
        private int _m_Skill2LockLevel;
        private string _m_Skill1LockTip;
        private string _m_Skill2LockTip;
        private WCGGuiWndSprite _m_IconFirstSkill;
        private WCGGuiWndSprite _m_IconSecondSkill;

        private List<GUIWndTeamDetailItem> teamDetailItemList = new List<GUIWndTeamDetailItem>();
        private List<GUIWndTeamListItem> teamListItemList = new List<GUIWndTeamListItem>();
        private List<GUIWndHaloItem> haloItemList = new List<GUIWndHaloItem>();
        private List<int> _m_ShowHalo = new List<int>();
        private GUIWndTeamDetailSiegeItem gUIWndTeamDetailSiegeItem;
        private GUIWndHeroSelectGrid _m_HeroSelectGrid;

        public GuiWndVisitTeamEditor()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        public int SelectTeam { get { return selectTeam; } }

        protected override string _monoAssetPath { get { return GuiMonoVisitTeamEditor.assetPath; } }
        protected override string _monoObjName { get { return GuiMonoVisitTeamEditor.objName; } }

        #region 重写基类方法
        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            _m_IconFirstSkill = new WCGGuiWndSprite(wnd.imgFirstSkill);
            _m_IconSecondSkill = new WCGGuiWndSprite(wnd.imgSecondSkill);

            if (GeneralTable.Instance.AstrologyUnlockLevelLength > 0)
                _m_Skill1LockLevel = GeneralTable.Instance.AstrologyUnlockLevel(0);
            if (GeneralTable.Instance.AstrologyUnlockLevelLength > 1)
                _m_Skill2LockLevel = GeneralTable.Instance.AstrologyUnlockLevel(1);
            _m_Skill1LockTip = SLGLanguageSqlite.instance.getLanguage("AstrologyUnlock", _m_Skill1LockLevel);
            _m_Skill2LockTip = SLGLanguageSqlite.instance.getLanguage("AstrologyUnlock", _m_Skill2LockLevel);
            ALUGUICommon.setLabelTxt(wnd.txtSkillLock1, _m_Skill1LockTip);
            ALUGUICommon.setLabelTxt(wnd.txtSkillLock2, _m_Skill2LockTip);

            if (null != wnd.teamDetailSiegeItem)
                gUIWndTeamDetailSiegeItem = new GUIWndTeamDetailSiegeItem(wnd.teamDetailSiegeItem);
            for (int i = 0; i < wnd.teamDetailItemList.Count; i++)
                teamDetailItemList.Add(new GUIWndTeamDetailItem(wnd.teamDetailItemList[i]));
            for (int i = 0; i < wnd.teamListItemList.Count; i++)
                teamListItemList.Add(new GUIWndTeamListItem(wnd.teamListItemList[i]));
            for (int i = 0; i < wnd.haloItemList.Count; i++)
                haloItemList.Add(new GUIWndHaloItem(wnd.haloItemList[i]));
            if (null != wnd.heroSelectGrid)
                _m_HeroSelectGrid = new GUIWndHeroSelectGrid(wnd.heroSelectGrid);

            ALUGUICommon.combineBtnClick(wnd.btnClosed, BtnClosedOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnHalo, BtnHaloOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnFirstSkillLock, BtnSkillLockOnClick1);
            ALUGUICommon.combineBtnClick(wnd.btnSecondSkillLock, BtnSkillLockOnClick2);
            ALUGUICommon.combineBtnClick(wnd.btnTeamSkill1, BtnTeamSkillOnClick1);
            ALUGUICommon.combineBtnClick(wnd.btnTeamSkill2, BtnTeamSkillOnClick2);
            ALUGUICommon.combineBtnClick(wnd.btnSupply, BtnSupplyOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnSupplyComplete, BtnSupplyOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnAutoSupply, BtnAutoSupplyOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnClosedHeroSelect, BtnClosedHeroSelectOnClick);

            _addCampToggle(wnd.togAll, EnumActorCampType.None);
            _addCampToggle(wnd.togHistory, EnumActorCampType.History);
            _addCampToggle(wnd.togMyth, EnumActorCampType.Myth);
            _addCampToggle(wnd.togFantasy, EnumActorCampType.Fantasy);
        }

        private void _addCampToggle(Toggle _tog, EnumActorCampType _type)
        {
            if (null == _tog)
                return;
            _tog.onValueChanged.AddListener((bool _isOn) =>
            {
                if (!_isOn)
                    return;
                _m_CampType = _type;
                _refreshHeroSelect();
            });
        }

        protected override void _onShowWnd()
        {
            ALUGUICommon.setGameObjEnable(wnd.boxRewardGo, false);
            SlgMsgSend.RegisterMsg(SlgMsgType.SELECT_TEAM_CHANGE, SelsetTeamChg);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_SELECTOPENBATTLE, OpenHeroSelect);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_SELECTCLOSEDBATTLE, CloseHeroSelect);
            Singleton<BattleTeamMgr>.instance.onTeamMemberChg += OnTeamMemberChg;

            for (int i = 0; i < teamDetailItemList.Count; i++)
                teamDetailItemList[i].showWnd();
            for (int i = 0; i < teamListItemList.Count; i++)
                teamListItemList[i].showWnd();
            for (int i = 0; i < haloItemList.Count; i++)
                haloItemList[i].showWnd();
            if (null != gUIWndTeamDetailSiegeItem)
                gUIWndTeamDetailSiegeItem.showWnd();

            _closeHeroSelect();
            ALUGUICommon.setGameObjEnable(wnd.goSiegeEquipmentSelect, false);
            ALUGUICommon.setGameObjEnable(wnd.boxSwitchBtn, false);
            RefreshTeam();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.SELECT_TEAM_CHANGE, SelsetTeamChg);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_SELECTOPENBATTLE, OpenHeroSelect);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_SELECTCLOSEDBATTLE, CloseHeroSelect);
            Singleton<BattleTeamMgr>.instance.onTeamMemberChg -= OnTeamMemberChg;
            _closeHeroSelect();

            // 关闭时以所选队伍回调一次
            Action<int> _t_callBack = _m_CallBack;
            _m_CallBack = null;
            if (null != _t_callBack)
                _t_callBack(selectTeam);
        }

        protected override void _onReset()
        {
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
            for (int i = 0; i < teamDetailItemList.Count; i++)
                teamDetailItemList[i].discard();
            for (int i = 0; i < teamListItemList.Count; i++)
                teamListItemList[i].discard();
            for (int i = 0; i < haloItemList.Count; i++)
                haloItemList[i].discard();
            teamDetailItemList.Clear();
            teamListItemList.Clear();
            haloItemList.Clear();
            if (null != gUIWndTeamDetailSiegeItem)
                gUIWndTeamDetailSiegeItem.discard();
            gUIWndTeamDetailSiegeItem = null;
            if (null != _m_HeroSelectGrid)
                _m_HeroSelectGrid.discard();
            _m_HeroSelectGrid = null;
        }
        #endregion

        /// <summary>
        /// 打开造访 _cityInfo 的编队编辑，选中 _teamId；关闭时以当时所选的队伍调用 _callBack
        /// </summary>
        public void ShowWin(int _teamId, WorldCityInfo _cityInfo, Action<int> _callBack)
        {
            selectTeam = _teamId;
            _m_CityInfo = _cityInfo;
            _m_CallBack = _callBack;
            if (isShow)
                RefreshTeam();
            else
                OpenWnd();
        }

        #region 刷新
        private void SelsetTeamChg(object _objs)
        {
            int _t_teamId = (int)_objs;
            if (_t_teamId == selectTeam)
                return;
            selectTeam = _t_teamId;
            _closeHeroSelect();
            RefreshTeam();
            if (null != TeamSelectShow)
                TeamSelectShow();
        }

        private void OnTeamMemberChg(int _teamId)
        {
            if (_teamId != selectTeam)
            {
                _refreshTeamList();
                return;
            }
            RefreshTeam();
            // 英雄选择开着时，按新的队伍刷新（上阵、下阵后）
            if (_m_SelectSlot >= 0 && null != _m_Teaminfo && _m_SelectSlot < _m_Teaminfo.HeroList.Count)
            {
                _m_SelectHeroID = _m_Teaminfo.HeroList[_m_SelectSlot].HeroID;
                _refreshHeroSelect();
            }
        }

        private void RefreshTeam()
        {
            _m_Teaminfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(selectTeam);
            _refreshTeamList();
            if (null == _m_Teaminfo)
                return;

            for (int i = 0; i < teamDetailItemList.Count && i < _m_Teaminfo.HeroList.Count; i++)
                teamDetailItemList[i].InitInfo(_m_Teaminfo.HeroList[i], selectTeam);
            if (null != gUIWndTeamDetailSiegeItem)
                gUIWndTeamDetailSiegeItem.InitInfo(_m_Teaminfo.OrdnanceID, selectTeam);

            ALUGUICommon.setGameObjEnable(wnd.goMark, _m_Teaminfo.IsAutoBattleArmy);

            // 有英雄缺兵时补兵，否则显示已补满
            bool _t_needSupply = _m_Teaminfo.GetBattleTeamHeroCount() > 0 && !_m_Teaminfo.SearchHeroHasSoldier();
            ALUGUICommon.setGameObjEnable(wnd.btnSupply, _t_needSupply);
            ALUGUICommon.setGameObjEnable(wnd.btnSupplyComplete, !_t_needSupply);

            RefreshSkill();
            RefreshHalo();
        }

        private void _refreshTeamList()
        {
            for (int i = 0; i < teamListItemList.Count; i++)
                teamListItemList[i].RefreshInfo(selectTeam);
        }

        /// <summary>
        /// 光环：队伍有的光环在前，不够格数时按光环 id 从 1 起补上队伍没有的
        /// </summary>
        private void RefreshHalo()
        {
            _m_ShowHalo.Clear();
            _m_ShowHalo.AddRange(_m_Teaminfo.TeamHaloList);
            for (int i = 0; i < HaloDocTable.Count && _m_ShowHalo.Count < haloItemList.Count; i++)
            {
                if (!_m_ShowHalo.Contains(i + 1))
                    _m_ShowHalo.Add(i + 1);
            }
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
            bool _t_unlock1 = _t_model != null && _t_model.Level >= _m_Skill1LockLevel;
            bool _t_unlock2 = _t_model != null && _t_model.Level >= _m_Skill2LockLevel;
            ALUGUICommon.setGameObjEnable(wnd.btnFirstSkillLock, !_t_unlock1);
            ALUGUICommon.setGameObjEnable(wnd.btnSecondSkillLock, !_t_unlock2);
            _showSkill(_t_unlock1, _m_Teaminfo.WarSkillArrange1, wnd.imgFirstSkill, _m_IconFirstSkill, wnd.txtFirstSkill, wnd.goAddFirstSkill);
            _showSkill(_t_unlock2, _m_Teaminfo.WarSkillArrange2, wnd.imgSecondSkill, _m_IconSecondSkill, wnd.txtSecondSkill, wnd.goAddSecondSkill);
        }

        private void _showSkill(bool _unlock, int _skillId, Image _img, WCGGuiWndSprite _icon, Text _txt, GameObject _goAdd)
        {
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
            SlgMsgTeamEdit _t_msg = (SlgMsgTeamEdit)_objs;
            _m_SelectSlot = _t_msg.slot;
            _m_SelectHeroID = _t_msg.heroId;
            ALUGUICommon.setGameObjEnable(wnd.goHeroSelect, true);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_SELECTBATTLESLOT, _m_SelectSlot);
            _refreshHeroSelect();
        }

        private void _refreshHeroSelect()
        {
            if (_m_SelectSlot < 0 || null == _m_HeroSelectGrid)
                return;
            _m_HeroSelectGrid.ShowWin(_m_SelectHeroID);
            if (null != _m_CityInfo)
                _m_HeroSelectGrid.RefreshListForVisit(_m_SelectSlot, selectTeam, _m_CityInfo, _m_CampType);
            else
                _m_HeroSelectGrid.RefreshList(_m_SelectSlot, selectTeam, _m_CampType);
        }

        private void CloseHeroSelect(object _objs)
        {
            _closeHeroSelect();
        }

        private void _closeHeroSelect()
        {
            if (null == wnd)
                return;
            _m_SelectSlot = -1;
            _m_SelectHeroID = 0;
            if (null != _m_HeroSelectGrid && _m_HeroSelectGrid.isShow)
                _m_HeroSelectGrid.hideWnd();
            ALUGUICommon.setGameObjEnable(wnd.goHeroSelect, false);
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
            _openSkillSelect(0);
        }

        private void BtnTeamSkillOnClick2(GameObject _go)
        {
            _openSkillSelect(1);
        }

        /// <summary>
        /// 队伍技能格：空闲的队伍才能换技能
        /// </summary>
        private void _openSkillSelect(int _slot)
        {
            if (null == _m_Teaminfo)
                return;
            if (!_m_Teaminfo.IsMarchingFree())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_m_Teaminfo.GetMarchingStatusTip()));
                return;
            }
            SLGBasicUIWnd<GUIWndAstrologySelect, GUIMonoAstrologySelect>.instance.OpenWnd(selectTeam, _slot);
        }

        private void BtnSupplyOnClick(GameObject _go)
        {
            if (null == _m_Teaminfo)
                return;
            if (!_m_Teaminfo.IsMarchingFree())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_m_Teaminfo.GetMarchingStatusTip()));
                return;
            }
            SLGBasicUIWnd<GUIWndTeamAllocate, GUIMonoTeamAllocate>.instance.ShowWnd(selectTeam);
        }

        /// <summary>
        /// 自动补兵开关：请求与当前相反的设置，服务器确认后才切换勾选
        /// </summary>
        private void BtnAutoSupplyOnClick(GameObject _go)
        {
            if (null == _m_Teaminfo)
                return;
            var _t_barracks = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks) as ArmyBuildingModel;
            if (_t_barracks == null)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("TeamAllocateNoSBarracksTip"));
                return;
            }
            if (!_m_Teaminfo.IsMarchingFree())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_m_Teaminfo.GetMarchingStatusTip()));
                return;
            }
            Singleton<BattleTeamMgr>.instance.RequestTeamAutoAllocation(selectTeam, !wnd.goMark.activeSelf, BtnAutoSupplyCallBack);
        }

        private void BtnAutoSupplyCallBack()
        {
            var _t_language = wnd.goMark.activeSelf ? "AutoSetFail" : "AutoSetSucceed";
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage(_t_language));
            ALUGUICommon.setGameObjEnable(wnd.goMark, !wnd.goMark.activeSelf);
        }

        #endregion
    }
}
