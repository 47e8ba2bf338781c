using System.Collections.Generic;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 竞技场进攻编队：竞技场队伍（BattleTeamMgr.ArenaTeamIndex）的英雄格（点击打开英雄选择）、随军兵器、光环、
    /// 两个队伍技能（星术），战力；确认后向选中的对手（排名、uid）发起挑战。
    /// </summary>
    public class GUIWndArenaTeamEdit : SLGBasicUIWnd<GUIWndArenaTeamEdit, GUIMonoArenaTeamEdit>
    {
        private const int TEAM_ID = BattleTeamMgr.ArenaTeamIndex;

        private int _m_EnemyRank;
        private long _m_EnemyUid;
        private BattleTeamInfo _m_Teaminfo;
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
        private List<GUIWndHaloItem> haloItemList = new List<GUIWndHaloItem>();
        private List<int> _m_ShowHalo = new List<int>();
        private GUIWndTeamDetailSiegeItem _m_SiegeItem;
        private GUIWndArenaTeamItem _m_TeamItem;
        private GUIWndHeroSelectGrid _m_HeroSelectGrid;

        public GUIWndArenaTeamEdit()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath { get { return GUIMonoArenaTeamEdit.assetPath; } }
        protected override string _monoObjName { get { return GUIMonoArenaTeamEdit.objName; } }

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

            for (int i = 0; i < wnd.teamDetailItemList.Count; i++)
                teamDetailItemList.Add(new GUIWndTeamDetailItem(wnd.teamDetailItemList[i]));
            for (int i = 0; i < wnd.haloItemList.Count; i++)
                haloItemList.Add(new GUIWndHaloItem(wnd.haloItemList[i]));
            if (null != wnd.teamDetailSiegeItem)
                _m_SiegeItem = new GUIWndTeamDetailSiegeItem(wnd.teamDetailSiegeItem);
            if (null != wnd.teamItem)
                _m_TeamItem = new GUIWndArenaTeamItem(wnd.teamItem);
            if (null != wnd.heroSelectGrid)
                _m_HeroSelectGrid = new GUIWndHeroSelectGrid(wnd.heroSelectGrid);

            ALUGUICommon.combineBtnClick(wnd.btnBack, BtnBackOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnHalo, BtnHaloOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnFight, BtnFightOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnFirstSkillLock, BtnSkillLockOnClick1);
            ALUGUICommon.combineBtnClick(wnd.btnSecondSkillLock, BtnSkillLockOnClick2);
            ALUGUICommon.combineBtnClick(wnd.btnFirstSkill, BtnSkillOnClick1);
            ALUGUICommon.combineBtnClick(wnd.btnSecondSkill, BtnSkillOnClick2);
            ALUGUICommon.combineBtnClick(wnd.goClosedSelect, BtnClosedSelectOnClick);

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
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_SELECTOPENBATTLE, OpenHeroSelect);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_SELECTCLOSEDBATTLE, CloseHeroSelect);
            Singleton<BattleTeamMgr>.instance.onTeamMemberChg += OnTeamMemberChg;
            for (int i = 0; i < teamDetailItemList.Count; i++)
                teamDetailItemList[i].showWnd();
            for (int i = 0; i < haloItemList.Count; i++)
                haloItemList[i].showWnd();
            if (null != _m_SiegeItem)
                _m_SiegeItem.showWnd();
            if (null != _m_TeamItem)
                _m_TeamItem.showWnd();
            ALUGUICommon.setGameObjEnable(wnd.goSiegeEquipmentSelect, false);
            _closeHeroSelect();
            RefreshTeam();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_SELECTOPENBATTLE, OpenHeroSelect);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_SELECTCLOSEDBATTLE, CloseHeroSelect);
            Singleton<BattleTeamMgr>.instance.onTeamMemberChg -= OnTeamMemberChg;
            _closeHeroSelect();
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
            for (int i = 0; i < haloItemList.Count; i++)
                haloItemList[i].discard();
            teamDetailItemList.Clear();
            haloItemList.Clear();
            if (null != _m_SiegeItem)
                _m_SiegeItem.discard();
            if (null != _m_TeamItem)
                _m_TeamItem.discard();
            if (null != _m_HeroSelectGrid)
                _m_HeroSelectGrid.discard();
            _m_SiegeItem = null;
            _m_TeamItem = null;
            _m_HeroSelectGrid = null;
        }
        #endregion

        /// <summary>
        /// 打开进攻编队，挑战排名 _rank 的对手 _uid
        /// </summary>
        public void ShowToFightWnd(int _rank, long _uid)
        {
            _m_EnemyRank = _rank;
            _m_EnemyUid = _uid;
            if (isShow)
                RefreshTeam();
            else
                OpenWnd();
        }

        #region 刷新
        private void OnTeamMemberChg(int _teamId)
        {
            if (_teamId != TEAM_ID)
                return;
            RefreshTeam();
            if (_m_SelectSlot >= 0 && null != _m_Teaminfo && _m_SelectSlot < _m_Teaminfo.HeroList.Count)
            {
                _m_SelectHeroID = _m_Teaminfo.HeroList[_m_SelectSlot].HeroID;
                _refreshHeroSelect();
            }
        }

        private void RefreshTeam()
        {
            _m_Teaminfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(TEAM_ID);
            if (null == _m_Teaminfo)
                return;
            for (int i = 0; i < teamDetailItemList.Count && i < _m_Teaminfo.HeroList.Count; i++)
                teamDetailItemList[i].InitInfo(_m_Teaminfo.HeroList[i], TEAM_ID);
            if (null != _m_SiegeItem)
                _m_SiegeItem.InitInfo(_m_Teaminfo.OrdnanceID, TEAM_ID);
            if (null != _m_TeamItem)
                _m_TeamItem.InitInfo(TeamType.ArenaAttack, _m_Teaminfo);
            RefreshSkill();
            RefreshHalo();
        }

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
        private void OpenHeroSelect(object _objs)
        {
            SlgMsgTeamEdit _t_msg = (SlgMsgTeamEdit)_objs;
            _m_SelectSlot = _t_msg.slot;
            _m_SelectHeroID = _t_msg.heroId;
            ALUGUICommon.setGameObjEnable(wnd.goHeroSelect, true);
            ALUGUICommon.setGameObjEnable(wnd.goEffect, true);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_SELECTBATTLESLOT, _m_SelectSlot);
            _refreshHeroSelect();
        }

        private void _refreshHeroSelect()
        {
            if (_m_SelectSlot < 0 || null == _m_HeroSelectGrid)
                return;
            _m_HeroSelectGrid.ShowWin(_m_SelectHeroID);
            _m_HeroSelectGrid.RefreshList(_m_SelectSlot, TEAM_ID, _m_CampType);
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
            ALUGUICommon.setGameObjEnable(wnd.goEffect, false);
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_SELECTBATTLESLOT, -1);
        }

        private void BtnClosedSelectOnClick(GameObject _go)
        {
            _closeHeroSelect();
        }
        #endregion

        #region 按钮
        private void BtnBackOnClick(GameObject _go)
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

        private void BtnSkillOnClick1(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndAstrologySelect, GUIMonoAstrologySelect>.instance.OpenWnd(TEAM_ID, 0);
        }

        private void BtnSkillOnClick2(GameObject _go)
        {
            SLGBasicUIWnd<GUIWndAstrologySelect, GUIMonoAstrologySelect>.instance.OpenWnd(TEAM_ID, 1);
        }

        /// <summary>
        /// 挑战：队伍里要有英雄，还要有挑战次数
        /// </summary>
        private void BtnFightOnClick(GameObject _go)
        {
            if (null == _m_Teaminfo || _m_Teaminfo.GetBattleTeamHeroCount() == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("TeamNoHero"));
                return;
            }
            if (Singleton<ArenaMgr>.instance.ChallengeTimes <= 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance.getLanguage("ArenaNoChallengeTimes"));
                return;
            }
            WCGGSClientListener.instance.sendMesByLog(Writer_026_Arena.make_004_DoBattle(_m_EnemyRank, _m_EnemyUid));
            hideWnd();
        }
        #endregion
    }
}
