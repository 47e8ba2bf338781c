/*
 * Drives a team panel that shows one battle team against a world-map target, a city-wall garrison
 * or a stage or seignior fight, and sends the matching request. Public entry points such as
 * InitGroundMapInfo, InitGoldMineInfo, InitCityWallInfo, InitToFightLevel and InitToFightSeignior
 * first set _m_ViewMarchingType, selectTeam and the target fields. They then call RefreshProperty,
 * InitTeamDetailItem and usually TargetInfo. Those fill labels from BattleTeamMgr, the map
 * managers and the tables. Messages registered while shown redraw parts of the panel.
 * StartMarching relies on the target element and cost cached by TargetInfo, so TargetInfo must run
 * before the battle button is used.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using GarvaFen;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;
using XLua;

namespace SLGGame
{
    /// <summary>
    /// The XLua Hotfix attribute lets Lua patches replace this class's methods at runtime. The
    /// window controller wraps the GUIMonoTeamExpedition view and opens on the NORMAL layer.
    /// </summary>
    [Hotfix]
    public class GUIWndTeamExpedition : SLGBasicUIWnd<GUIWndTeamExpedition, GUIMonoTeamExpedition>
    {
        /// <summary>
        /// A parameterless callback type for TeamSelectShow, which is raised each time the selected
        /// team changes through SelsetTeamChg.
        /// </summary>
        public delegate void TeamEditorEvent();

        #region 自动生成的private变量
        /// <summary>
        /// The most recent march duration, in whole seconds rounded up, written by TargetInfo for
        /// idle and marching teams.
        /// </summary>
        private int _m_AttackMonsterTime;
        private WCGGuiWndSprite _m_ImgMarchCostIcon;
        private WCGGuiWndSprite _m_ImgResource;
        private WCGGuiWndSprite _m_IconFirstSkill;
        private WCGGuiWndSprite _m_IconSecondSkill;
        /// <summary>
        /// The tip text for the first war-skill slot, formatted with its unlock level and shown
        /// when the locked slot is clicked.
        /// </summary>
        private string _m_Skill1LockTip;
        private string _m_Skill2LockTip;
        /// <summary>
        /// The PetSchool level that unlocks each war-skill slot, read from GeneralTable. It stays 0
        /// when the table has too few entries, so the slot counts as unlocked whenever a PetSchool
        /// exists.
        /// </summary>
        private int _m_Skill1LockLevel;
        private int _m_Skill2LockLevel;

        /// <summary>
        /// The current team's data. RefreshProperty, SelsetTeamChg and StageChange fetch it again
        /// from BattleTeamMgr. Almost every refresh and button method reads it, so an entry point
        /// must set it first.
        /// </summary>
        private BattleTeamInfo _m_Teaminfo;
        /// <summary>
        /// The target map coordinates. They are the key into UserDic and ResourceDic, the endpoint
        /// for the march-time distance, and the position passed with march requests.
        /// </summary>
        private Vector2 _m_WorldEndPos;

        /// <summary>
        /// Filled only by the None and ResCallBack views and by InitGoldMineInfo; other views keep
        /// whatever it held before. When it is null, TargetInfo skips the cost section, and a
        /// monster march shows the target-dead tip.
        /// </summary>
        private GroundMapObjectRef groundMapObjectData = null;//选中地表显示对象
        /// <summary>
        /// Written only by TargetInfo when groundMapObjectData is set. StartMarching switches on
        /// it, so it keeps its last value until TargetInfo runs again.
        /// </summary>
        private MapObjectElement    _curMatchingToMapObjectElement;//当前行军目的地
        /// <summary>
        /// Filled by the City case of TargetInfo from UserDic at _m_WorldEndPos. StartMarching
        /// reads its guild to choose between attacking and garrisoning.
        /// </summary>
        private GC2GS_WorldCityUserInfo _m_CurCityInfo;
        /// <summary>
        /// Blocks a second fight request while RequestTeamProperty is pending. It is cleared on
        /// init, show and hide.
        /// </summary>
        private bool _m_IsEnterFight;//是否正在进入战斗中
        /// <summary>
        /// Records which entry point opened the window. SelsetTeamChg and StageChange use it to
        /// decide what to redraw after a team or stage change.
        /// </summary>
        private ViewMarchingType _m_ViewMarchingType;
        /// <summary>
        /// Chooses between NewBattleStage and SeigniorBattleStage in BattleLevelCallBack, and
        /// decides which team ID BtnBattleChangeOnClick passes to the edit window.
        /// </summary>
        private BattleFightType _m_BattleFightType;
        
        /// <summary>
        /// The seignior fight map, kept so that BattleSeigniorCallBack and BattleLevelCallBack can
        /// rebuild or enter the fight after a team change.
        /// </summary>
        private RefData.CityMap _m_CityMap;
        private int _m_LocalStageID;

        /// <summary>
        /// The number of tokens the current target costs. TargetInfo or UpdateWorldCityWallDurable
        /// sets it, and StartMarching compares it with the owned count before sending.
        /// </summary>
        private int _m_ExpendItemNum;
        /// <summary>
        /// The view for the team's siege equipment. It is built once in InitHeroInfo and filled
        /// with OrdnanceID in InitTeamDetailItem.
        /// </summary>
        private GUIWndTeamDetailSiegeItem gUIWndTeamDetailSiegeItem;
        #endregion
        
        public GUIWndTeamExpedition() : base(GarvaFen.EALUIWndLayer.NORMAL)
        {
        }
        protected override string _monoAssetPath => GUIMonoTeamExpedition.assetPath;

        protected override string _monoObjName => GUIMonoTeamExpedition.objName;

        protected override ALResourceCore _resourceCore => SLGGameResModule.instance;

        /// <summary>
        /// The seconds elapsed since the gather stage started. TargetInfo sets it, and
        /// ShowCollectTime adds one on each TimerInSecond tick.
        /// </summary>
        private int gatherTime = 0;

        /// <summary>
        /// The selected team index. It is used as the BattleTeamMgr key, passed to requests and
        /// shown in the team-list slots.
        /// </summary>
        private int selectTeam = 0;
        /// <summary>
        /// The gather amount per second, parsed from the march extra data. ShowCollectTime
        /// multiplies it by gatherTime.
        /// </summary>
        private float gatherSpeed = 0;
 
        /// <summary>
        /// The halo IDs shown in the halo slots: the team's own halos first, then other IDs to fill
        /// the slots, built by RefreshHalo.
        /// </summary>
        private List<int> _m_ShowHalo = new List<int>();

        private List<GUIWndHaloItem> haloItemList = new List<GUIWndHaloItem>();

        /// <summary>
        /// True while the auto-supply checkmark is shown. The checkmark's active state is the only
        /// place this window keeps the auto-supply setting.
        /// </summary>
        public bool IsAotoSupply => wnd.goMark.activeSelf;
        public int SelectTeam => selectTeam; 
        //点击了队伍切换按钮
        public TeamEditorEvent TeamSelectShow;
        /// <summary>
        /// A scratch list of march entries for InitTeamItem. Some views refill it, while others
        /// replace it with the list a manager returns.
        /// </summary>
        private List<MarchInfo> tempListID = new List<MarchInfo>();
        private List<GUIWndTeamDetailItem> teamDetailItemList = new List<GUIWndTeamDetailItem>();
        private List<GUIWndTeamListItem> teamListItemList = new List<GUIWndTeamListItem>();
        /// <summary>
        /// Runs after selectTeam and _m_Teaminfo have changed. It notifies subscribers, redraws
        /// hero slots, numbers, skills and halos, and syncs the auto-supply mark with the team's
        /// IsAutoBattleArmy.
        /// </summary>
        void TeamSelectShowEvent()
        {
            if (TeamSelectShow != null)
            {
                TeamSelectShow();
            }
            InitTeamDetailItem();
            RefreshProperty();
            ALUGUICommon.setGameObjEnable(wnd.goMark, _m_Teaminfo.IsAutoBattleArmy);
        }
        
        /// <summary>
        /// Handles SELECT_TEAM_CHANGE, whose payload is the team ID as a boxed int. Selecting the
        /// team already shown returns early, so no redraw happens.
        /// </summary>
        private void SelsetTeamChg(object _objs)
        {
            var _teamID = (int)_objs;
            if (selectTeam == _teamID)
            {
                return;
            }
            
            selectTeam = _teamID;
            _m_Teaminfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(selectTeam);
            TeamSelectShowEvent();
            // The city-wall view only swaps its garrison and retreat buttons, and the fight view
            // has no map target. The map views run TargetInfo again. Visit and any other type fall
            // through, so only the redraw above happens.
            switch (_m_ViewMarchingType)
            {
                case ViewMarchingType.MyCityWallInfo:
                    IsTeamDefendCity(_m_Teaminfo.MarchingStatu == MarchingStatus.Garrison);
                    break;
                case ViewMarchingType.FightLevel:
                    break;
                case ViewMarchingType.None:
                case ViewMarchingType.DefaultCallBack:
                case ViewMarchingType.ResCallBack:
                case ViewMarchingType.CityCallBack:
                case ViewMarchingType.WorldCityCallBack:
                    TargetInfo();
                    break;
            }
        }
        
        /// <summary>
        /// Handles UPDATE_MARCH_START by showing the start tip and closing the window. Monster,
        /// city and gather marches rely on this message to close the panel.
        /// </summary>
        private void UpdateMarchStart(object _objs)
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance
                .GetLanguage("StartMarch"));
            hideWnd();
        }

        /// <summary>
        /// Runs once when the view is built. It wraps the four sprites, reads the skill unlock
        /// levels and tip text, binds every button and creates the item views. A missing view
        /// returns early and leaves all of these unset.
        /// </summary>
        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            _m_IsEnterFight = false;

            _m_ImgMarchCostIcon = new WCGGuiWndSprite(wnd.imgMarchCost);
            _m_ImgResource = new WCGGuiWndSprite(wnd.imgResource);
            _m_IconFirstSkill = new WCGGuiWndSprite(wnd.imgFirstSkill);
            _m_IconSecondSkill = new WCGGuiWndSprite(wnd.imgSecondSkill);

            // The length checks stop AstrologyUnlockLevel from being read past the table, and
            // leave the level at 0 when the entry is missing.
            if (GeneralTable.Instance.AstrologyUnlockLevelLength > 0)
            {
                _m_Skill1LockLevel = GeneralTable.Instance.AstrologyUnlockLevel(0);
            }

            if (GeneralTable.Instance.AstrologyUnlockLevelLength > 1)
            {
                _m_Skill2LockLevel = GeneralTable.Instance.AstrologyUnlockLevel(1);
            }

            _m_Skill1LockTip = SLGLanguageSqlite.instance.getLanguage("AstrologyUnlock", _m_Skill1LockLevel);
            _m_Skill2LockTip = SLGLanguageSqlite.instance.getLanguage("AstrologyUnlock", _m_Skill2LockLevel);

            ALUGUICommon.setLabelTxt(wnd.txtSkillLock1, _m_Skill1LockTip);
            ALUGUICommon.setLabelTxt(wnd.txtSkillLock2, _m_Skill2LockTip);
            ALUGUICommon.combineBtnClick(wnd.btnChangeTeam, BtnChangeTeamOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnClosed, BtnClosedOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnBattle, BtnBattleOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnRetreat, BtnRetreatOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnEdit, BtnEditOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnGarrisonRecall, BtnDefendCityRecallOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnCityWallGarrision, BtnCityWallOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnCityWallRetreat, BtnCityWallRetreatOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnRetreatGarrision, BtnRetreatGarrisionOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnFirstSkillLock,BtnSkillLockOnClick1);
            ALUGUICommon.combineBtnClick(wnd.btnSecondSkillLock, BtnSkillLockOnClick2);
            ALUGUICommon.combineBtnClick(wnd.btnHalo, BtnHaloOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnAutoSupply, BtnAutoSupplyOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnBattleLevel, BtnBattleLevelOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnBattleChange, BtnBattleChangeOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnEexpeditionChangeTeam, BtnEexpeditionChangeTeamOnClick);
            InitHeroInfo();
        }
        /// <summary>
        /// Each list is filled only while empty, so calling this again does not add duplicates.
        /// Each view wraps the mono item at the same index, so slot i in a list matches item i in
        /// the view.
        /// </summary>
        private void InitHeroInfo()
        {
            if (gUIWndTeamDetailSiegeItem == null)
            {
                gUIWndTeamDetailSiegeItem = new GUIWndTeamDetailSiegeItem(wnd.teamDetailSiegeItem);
            }
            if (teamDetailItemList.Count == 0 )
            {
                for (int i = 0; i < wnd.teamDetailItemList.Count; i++)
                {
                    teamDetailItemList.Add(new GUIWndTeamDetailItem(wnd.teamDetailItemList[i]));
                }
            }
            if (teamListItemList.Count == 0 )
            {
                for (int i = 0; i < wnd.teamListItemList.Count; i++)
                {
                    teamListItemList.Add(new GUIWndTeamListItem(wnd.teamListItemList[i]));
                }
            }
            if (haloItemList.Count == 0 )
            {
                for (int i = 0; i < wnd.haloItemList.Count; i++)
                {
                    haloItemList.Add(new GUIWndHaloItem(wnd.haloItemList[i]));
                }
            }
        }
        /// <summary>
        /// Subscribes to team, march-start, stage and wall-durability messages, and to team-member
        /// changes. TimerInSecond is subscribed later, and only by TargetInfo for gathering teams.
        /// </summary>
        protected override void _onShowWnd()
        {
            _m_IsEnterFight = false;
            SlgMsgSend.RegisterMsg(SlgMsgType.SELECT_TEAM_CHANGE, SelsetTeamChg);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_START, UpdateMarchStart);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, StageChange);
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_WORLDCITY_WALLDURABLE, UpdateWorldCityWallDurable);
            Singleton<BattleTeamMgr>.instance.onTeamMemberChg += InitTeamDetailItem;
        }

        /// <summary>
        /// Undoes every subscription from _onShowWnd, plus the TimerInSecond handler TargetInfo may
        /// have added, so no handler touches the hidden window.
        /// </summary>
        protected override void _onHideWnd()
        {
            _m_IsEnterFight = false;
            SlgMsgSend.UnregisterMsg(SlgMsgType.SELECT_TEAM_CHANGE, SelsetTeamChg);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_START, UpdateMarchStart);
            SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_MARCH_MYSTAGECHG, StageChange);
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_WORLDCITY_WALLDURABLE, UpdateWorldCityWallDurable);
            Singleton<BattleTeamMgr>.instance.onTeamMemberChg -= InitTeamDetailItem;
        }

        /// <summary>
        /// Handles UPDATE_MARCH_MYSTAGECHG. Only a change to the selected team matters: the team
        /// data is fetched again and the target info redrawn, except in the fight view, which has
        /// no map target.
        /// </summary>
        private void StageChange(object _objs)
        {
            var playerMarchInfo = (SlgMsgMarchMyStageChg) _objs;
            var _teamID = playerMarchInfo.teamId;
            if (_teamID == selectTeam)
            {
                _m_Teaminfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(selectTeam);
                if (_m_ViewMarchingType != ViewMarchingType.FightLevel)
                {
                    TargetInfo();
                }
            }
        }

        private void UpdateWorldCityWallDurable(object _objs)
        {
            if (groundMapObjectData != null)
            {
                var _cityID = (int) _objs;
                // The cost, shown and checked on sending, is refreshed only when the changed city
                // is the world city currently targeted.
                if (groundMapObjectData.mapObjectElement == MapObjectElement.WorldCity
                    && _cityID == groundMapObjectData.relateId)
                {
                    // The city is read from WorldCityDic by the targeted relateId and must exist
                    // there.
                    var _worldInfo  = Singleton<WorldMapCityMgr>.instance.WorldCityDic[groundMapObjectData.relateId];
                    var _cost = GeneralTable.Instance.AttackCityCostNum;
                    // While the wall has durability left, the wall cost applies; otherwise the
                    // attack cost does. Example: wallRemainDurable 50 gives CityWallCost, and 0
                    // gives AttackCityCostNum.
                    if (_worldInfo.wallRemainDurable > 0) _cost = GeneralTable.Instance.CityWallCost;
                    // A city owned by the player's own nonzero guild costs the defense amount
                    // instead. This check reads the city's owner, whereas TargetInfo reads the
                    // owner of the targeted grid.
                    _m_ExpendItemNum = _worldInfo.ownGuildId != 0 && _worldInfo.ownGuildId == Singleton<CharacterMgr>.instance.GuildId
                            ? GeneralTable.Instance.DefenseCityCostNum
                            : _cost;
                    ALUGUICommon.setLabelTxt(wnd.txtExpend, _m_ExpendItemNum);
                }
            }
        }

        /// <summary>
        /// Releases the loaded textures but keeps the sprite wrappers, so the window can set new
        /// textures when it is shown again.
        /// </summary>
        protected override void _onReset()
        {
            if (_m_IconFirstSkill != null)
            {
                _m_IconFirstSkill.discardTexture();
            }

            if (_m_IconSecondSkill != null)
            {
                _m_IconSecondSkill.discardTexture();
            }

            if (_m_ImgResource != null)
            {
                _m_ImgResource.discardTexture();
            }

            if (_m_ImgMarchCostIcon != null)
            {
                _m_ImgMarchCostIcon.discardTexture();
            }
        }

        /// <summary>
        /// Discards the sprite wrappers, every item view and the siege view, then nulls and clears
        /// them. A later InitHeroInfo would rebuild the lists, because each would be empty.
        /// </summary>
        protected override void _onDiscard()
        {

            if (_m_IconFirstSkill != null)
            {
                _m_IconFirstSkill.discard();
                _m_IconFirstSkill = null;
            }

            if (_m_IconSecondSkill != null)
            {
                _m_IconSecondSkill.discard();
                _m_IconSecondSkill = null;
            }

            if (_m_ImgResource != null)
            {
                _m_ImgResource.discard();
                _m_ImgResource = null;
            }

            if (_m_ImgMarchCostIcon != null)
            {
                _m_ImgMarchCostIcon.discard();
                _m_ImgMarchCostIcon = null;
            }

            for (int i = 0; i < teamDetailItemList.Count; i++)
            {
                teamDetailItemList[i].discard();
                teamDetailItemList[i] = null;
            }

            teamDetailItemList.Clear();
            for (int i = 0; i < teamListItemList.Count; i++)
            {
                teamListItemList[i].discard();
                teamListItemList[i] = null;
            }
            teamListItemList.Clear();
            for (int i = 0; i < haloItemList.Count; i++)
            {
                haloItemList[i].discard();
                haloItemList[i] = null;
            }
            haloItemList.Clear();
            if (gUIWndTeamDetailSiegeItem != null)
            {
                gUIWndTeamDetailSiegeItem.discard();
                gUIWndTeamDetailSiegeItem = null;
            }
        }

        /// <summary>
        /// Shows every team slot and refreshes each one with the same team ID.
        /// </summary>
        private void InitTeamItem(int _teamID)
        {
            for (int i = 0; i < teamListItemList.Count; i++)
            {
                teamListItemList[i].go.SetActive(true);
                teamListItemList[i].RefreshInfo(_teamID);
            }
        }

        /// <summary>
        /// Slot i is shown only if some march entry has teamId equal to i, so slot index and team
        /// ID are treated as the same. Example: entries with teamId 0 and 2 show slots 0 and 2 and
        /// hide the rest.
        /// </summary>
        private void InitTeamItem(List<MarchInfo> _teamIDList)
        {
            for (int i = 0; i < teamListItemList.Count; i++)
            {
                var active = false;
                for (int j = 0; j < _teamIDList.Count; j++)
                {
                    if (_teamIDList[j].teamId == i)
                    {
                        active = true;
                        break;
                    }
                }

                teamListItemList[i].go.SetActive(active);
                if (active)
                {
                    teamListItemList[i].RefreshInfo(i);
                }
            }
        }

        //光环刷新
        void RefreshHalo()
        {
            // Starts with the team's own halos, then pads with halo keys 1, 2, 3 and so on that
            // are not yet present until every slot has an ID. Example: four slots and team halos
            // {3} give [3, 1, 2, 4]. When the team has more halos than slots, the extras are not
            // shown.
            _m_ShowHalo.Clear();
            _m_ShowHalo.AddRange(_m_Teaminfo.TeamHaloList);
            if (_m_ShowHalo.Count < wnd.haloItemList.Count)
            {
                for (var i = 0; i < HaloDocTable.Count; i++)
                {
                    if (!_m_ShowHalo.Contains(i + 1))
                    {
                        _m_ShowHalo.Add(i + 1);
                    }

                    if (_m_ShowHalo.Count >= wnd.haloItemList.Count)
                    {
                        break;
                    }
                }
            }

            // Reads _m_ShowHalo[i] for each slot, so the list must have at least as many IDs as
            // slots; the padding above provides them only if HaloDocTable has enough entries.
            for (int i = 0; i < wnd.haloItemList.Count; i++)
            {
                var info = HaloDocTable.HaloDocsByKey(_m_ShowHalo[i]);
                haloItemList[i].InitializeInfo(info, _m_Teaminfo.TeamHaloList,false);
            }
        }

        /// <summary>
        /// A slot counts as unlocked when a PetSchool exists at or above the slot's lock level. A
        /// locked slot shows its lock button instead of its icon.
        /// </summary>
        private void RefreshSkill()
        {
            var modle = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.PetSchool);
            var skill1IsUnlock = modle != null && modle.Level >= _m_Skill1LockLevel;
            var skill2IsUnlock = modle != null && modle.Level >= _m_Skill2LockLevel;
            ALUGUICommon.setGameObjEnable(wnd.btnFirstSkillLock, !skill1IsUnlock);
            ALUGUICommon.setGameObjEnable(wnd.btnSecondSkillLock, !skill2IsUnlock);
            ALUGUICommon.setGameObjEnable(wnd.imgFirstSkill, skill1IsUnlock);
            ALUGUICommon.setGameObjEnable(wnd.imgSecondSkill, skill2IsUnlock);
            // Inside an unlocked slot, the icon stays hidden unless a skill is arranged there,
            // meaning the slot's skill ID is nonzero. This overrides the enable above.
            if (skill1IsUnlock)
            {
                ALUGUICommon.setGameObjEnable(wnd.imgFirstSkill, _m_Teaminfo.WarSkillArrange1 != 0);
                if (_m_Teaminfo.WarSkillArrange1 != 0)
                {
                    var warSkill1 = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(_m_Teaminfo.WarSkillArrange1);
                    // The icon comes from the first AstrologyIcon entry. The label joins the
                    // "Level1" text, the skill level and the localized skill name.
                    _m_IconFirstSkill.setTexture(warSkill1.TypeRefData.AstrologyIcon(0).Value.MainId, warSkill1.TypeRefData.AstrologyIcon( 0).Value.SubId);
                    ALUGUICommon.setLabelTxt(wnd.txtFirstSkill,
                        StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), warSkill1.RefData.SkillLv,
                            SLGLanguageSqlite.instance.GetLanguage(warSkill1.TypeRefData.AstrologyName)));
                }
            }
            if (skill2IsUnlock)
            {
                ALUGUICommon.setGameObjEnable(wnd.imgSecondSkill, _m_Teaminfo.WarSkillArrange2 != 0);
                if (_m_Teaminfo.WarSkillArrange2 != 0)
                {
                    var warSkill2 = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(_m_Teaminfo.WarSkillArrange2);
                    var refer = warSkill2.TypeRefData;
                    var element = refer.AstrologyIcon(0);
                    _m_IconSecondSkill.setTexture(element.Value.MainId,
                        element.Value.SubId);
                    ALUGUICommon.setLabelTxt(wnd.txtSecondSkill,
                        StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), warSkill2.RefData.SkillLv,
                            SLGLanguageSqlite.instance.GetLanguage(warSkill2.TypeRefData.AstrologyName)));
                }
            }
        }

        /// <summary>
        /// The signature fits onTeamMemberChg so it can be subscribed directly. It fills detail
        /// slot i from HeroList[i], so HeroList needs at least as many entries as there are slots.
        /// </summary>
        private void InitTeamDetailItem(int _teamID=0)
        {
            for (int i = 0; i < teamDetailItemList.Count ; i++)
            {
                teamDetailItemList[i].InitInfo(_m_Teaminfo.HeroList[i],selectTeam);
            }

            gUIWndTeamDetailSiegeItem.InitInfo(_m_Teaminfo.OrdnanceID,selectTeam);
        }

        /// <summary>
        /// Fetches the team again before drawing troops and weight, then redraws skills and halos
        /// from that data. Entry points call it before InitTeamDetailItem and TargetInfo, which
        /// read _m_Teaminfo.
        /// </summary>
        private void RefreshProperty()
        {
            _m_Teaminfo = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(selectTeam);
            ALUGUICommon.setLabelTxt(wnd.txtTroops, _m_Teaminfo.TotalTroops);
            ALUGUICommon.setLabelTxt(wnd.txtWeight, _m_Teaminfo.TotalWeight);
            RefreshSkill();
            RefreshHalo();
        }

        /// <summary>
        /// Hides every info panel and then shows the one that fits the team's marching status. When
        /// a ground object is selected, it also computes the token cost and caches the target
        /// element for StartMarching. Editing is allowed only when the team is free.
        /// </summary>
        private void TargetInfo()
        {
            ALUGUICommon.setGameObjEnable(wnd.btnEdit, _m_Teaminfo.IsMarchingFree());
            ALUGUICommon.setGameObjEnable(wnd.goResPoint, false);
            ALUGUICommon.setGameObjEnable(wnd.goGOInfo, false);
            ALUGUICommon.setGameObjEnable(wnd.goGarrison, false);
            ALUGUICommon.setGameObjEnable(wnd.goBattle, false);
            ALUGUICommon.setGameObjEnable(wnd.goWallGarrision, false);
            ALUGUICommon.setGameObjEnable(wnd.goRetreatGarrision, false);
            // Fetches the server march record for this team. The marching, gathering and
            // defend-city branches read it.
            var curT = Singleton<BattleTeamMgr>.instance.GetMyMarchInfo(_m_Teaminfo.index);
            var mapMarchingInfo = curT.SeverMarchInfo;
            var _statu = _m_Teaminfo.MarchingStatu;
            var worldStart = Singleton<WorldMapMgr>.instance.GetMyCityCentrePos();
            // The cost item defaults to war tokens, and only the monster case switches it to hunt
            // tokens for the icon and count below.
            var _marchCostItemType = EnumItemType.WarToken;
            #region 收集数据
            if (groundMapObjectData != null)
            {
                _curMatchingToMapObjectElement = groundMapObjectData.mapObjectElement;
                switch (_curMatchingToMapObjectElement)
                {
                    //怪物
                    case MapObjectElement.Monster:
                        _marchCostItemType = EnumItemType.HuntToken;
                        var monsterInfo = GrandMapMonsterTable.GrandMapMonstersByKey(groundMapObjectData.relateId);
                        // Normal-rank monsters cost NormalMonsterCostNum tokens, and every other
                        // rank costs EliteMonsterCostNum.
                        _m_ExpendItemNum = monsterInfo.Rank == EnumMonsterRank.Normal
                            ? GeneralTable.Instance.NormalMonsterCostNum
                            : GeneralTable.Instance.EliteMonsterCostNum;
                        break;
                    case MapObjectElement.City:
                        // The player city is looked up by target position. If none is found,
                        // _m_ExpendItemNum keeps its previous value.
                        Singleton<WorldMapResource>.instance.UserDic.TryGetValue(_m_WorldEndPos, out _m_CurCityInfo);
                        if (_m_CurCityInfo != null)
                        {
                            // Enemy cities cost the attack amount and friendly ones the
                            // help-defense amount; IsEnemyGuild makes that choice.
                            _m_ExpendItemNum = IsEnemyGuild(_m_CurCityInfo.getGuildId())
                                ? GeneralTable.Instance.AttackCityCostNum
                                : GeneralTable.Instance.HelpDefenseCostNum;
                        }

                        break;
                    case MapObjectElement.WorldCity:
                        var _info = Singleton<WorldMapCityMgr>.instance.WorldCityDic[groundMapObjectData.relateId];
                        // gridID is 1-based, so grid 1 is entry 0 of gridInfoList.
                        var _gridInfo = _info.gridInfoList[groundMapObjectData.gridID - 1];
                        var _cost = GeneralTable.Instance.AttackCityCostNum;
                        if (_info.wallRemainDurable > 0)
                        {
                            _cost = GeneralTable.Instance.CityWallCost;
                        }

                        // A grid held by the player's own nonzero guild costs the defense amount.
                        // Any other grid costs the wall or attack amount chosen above.
                        _m_ExpendItemNum = _gridInfo.ownGuildId != 0 && _gridInfo.ownGuildId == Singleton<CharacterMgr>.instance.GuildId
                            ? GeneralTable.Instance.DefenseCityCostNum
                            : _cost;
                        break;
                    default:
                        // All other elements, such as resource points, cost the gather amount.
                        _m_ExpendItemNum = GeneralTable.Instance.GatherCostNum;
                        break;
                }
                //花费物品
                var costItem = ItemTable.ItemsByKey(Singleton<ItemMgr>.instance.GetItemID(_marchCostItemType));
                _m_ImgMarchCostIcon.setTexture(costItem.Icon(0).Value.MainId, costItem.Icon(0).Value.SubId);
                var costItemCount = Singleton<CurrencyMgr>.instance.GetItemAllValue(_marchCostItemType);
                ALUGUICommon.setLabelTxt(wnd.txtExpend,
                    Singleton<ItemMgr>.instance.GetBasicNeedCount(costItemCount, _m_ExpendItemNum));
            }
            #endregion
            
            switch (_statu)
            {
                case MarchingStatus.DefendFriend:
                    ALUGUICommon.setGameObjEnable(wnd.goGarrison, true);
                    break;
                case MarchingStatus.None:
                case MarchingStatus.Garrison:
                case MarchingStatus.ArrivedHome:
                    ALUGUICommon.setGameObjEnable(wnd.goGOInfo, true);
                    // For an idle or garrisoned team, the estimate is the straight-line distance
                    // from the player's city centre to the target, divided by the team speed and
                    // rounded up. Example: distance 30 at speed 4 gives 7.5, shown as 8 seconds.
                    if (groundMapObjectData != null)
                    {
                        _curMatchingToMapObjectElement = groundMapObjectData.mapObjectElement;
                        ALUGUICommon.setLabelTxt(wnd.txtTargetPos,
                            StringUtil.StringBuild(_m_WorldEndPos.x, ",", _m_WorldEndPos.y));
                        // The speed is recalculated before MoveSpeed is read, so the estimate
                        // reflects the current team.
                        _m_Teaminfo.RefreshTeamSpeed();
                        var distance = worldStart - _m_WorldEndPos;
                        _m_AttackMonsterTime = Mathf.CeilToInt(distance.magnitude / _m_Teaminfo.MoveSpeed);
                        ALUGUICommon.setLabelTxt(wnd.txtMarchTime, TimeUtil.ConvertSecondsToFormatStringHMS(_m_AttackMonsterTime));
                    }
                    break;
                case MarchingStatus.Marching:
                case MarchingStatus.BackCity:
                    ALUGUICommon.setGameObjEnable(wnd.goGOInfo, true);
                    var targetName = string.Empty;
                    var targetLevel = string.Empty;
                    // Without a server march record the panel is shown, but its labels keep
                    // earlier values.
                    if (mapMarchingInfo != null)
                    {
                        var type = (MarchTypeEnum) mapMarchingInfo.getMarchType();
                        var pos = new Vector2(mapMarchingInfo.getTargetX(), mapMarchingInfo.getTargetY());
                        switch (type)
                        {
                            case MarchTypeEnum.VisitCity:
                                // targetId holds the city ID times 100 plus the grid number, so
                                // integer division by 100 gives the city. Example: 1203 gives city
                                // 12 and grid 3.
                                var visitId = (int) (mapMarchingInfo.getTargetId() / 100);
                                Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(visitId, out var _cityInfo);
                                if (_cityInfo != null)
                                {
                                    targetLevel = SLGLanguageSqlite.instance.GetLanguage(_cityInfo.refData.Name);
                                    targetName = StringUtil.StringBuild(
                                        SLGLanguageSqlite.instance.GetLanguage("Level1"),
                                        mapMarchingInfo.getExtraData()); 
                                }
                                break;
                            case MarchTypeEnum.Monster:
                                _marchCostItemType = EnumItemType.HuntToken;
                                var monsterInfo = GrandMapMonsterTable.GrandMapMonstersByKey(mapMarchingInfo.getTargetTypeId());
                                targetName = StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), monsterInfo.Level);
                                targetLevel = SLGLanguageSqlite.instance.GetLanguage(monsterInfo.NameKey);
                                break;
                            case MarchTypeEnum.Garrison:
                            case MarchTypeEnum.OtherCastles:
                                targetName = StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"),
                                    mapMarchingInfo.getExtraData());
                                // A guild code, when present, is wrapped in square brackets in
                                // front of the target's name.
                                var _guild = string.IsNullOrEmpty(mapMarchingInfo.getGuildCode())
                                    ? string.Empty
                                    : StringUtil.StringBuild("[", mapMarchingInfo.getGuildCode(), "]");
                                targetLevel = StringUtil.StringBuild(_guild,
                                    mapMarchingInfo.getName());
                                break;
                            case MarchTypeEnum.OtherCity:
                            case MarchTypeEnum.GarrisonCity:
                                var _cityId = (int) (mapMarchingInfo.getTargetId() / 100);
                                var _gridID = (int) (mapMarchingInfo.getTargetId() % 100);
                                Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(_cityId, out var _worldCity);
                                if (_worldCity != null)
                                {
                                    // The grid name text key is built from the city's Occupy value
                                    // and the grid number, such as GridName_, Occupy, underscore,
                                    // grid.
                                    var _gridName =
                                        SLGLanguageSqlite.instance.getLanguage(
                                            StringUtil.StringBuild("GridName_", _worldCity.refData.Occupy, "_", _gridID));
                                    targetLevel = StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_worldCity.refData.Name),
                                        _gridName);
                                    targetName = StringUtil.StringBuild(
                                        SLGLanguageSqlite.instance.GetLanguage("Level1"),
                                        mapMarchingInfo.getExtraData());
                                }
                                break;
                            case MarchTypeEnum.Collection:
                            case MarchTypeEnum.WorldGoldMineCollection:
                                var _groundInfo =
                                    Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(
                                        mapMarchingInfo.getTargetTypeId());
                                if (_groundInfo != null)
                                {
                                    targetName = StringUtil.StringBuild(
                                        SLGLanguageSqlite.instance.GetLanguage("Level1"),
                                        _groundInfo.level);
                                    targetLevel = SLGLanguageSqlite.instance.GetLanguage(_groundInfo.name);
                                }
                                break;
                        }

                        // targetName goes into the level label and targetLevel into the name
                        // label, so each case fills the variables in that crossed order.
                        ALUGUICommon.setLabelTxt(wnd.txtTargetLevel, targetName);
                        ALUGUICommon.setLabelTxt(wnd.txtTargetName, targetLevel);
  
                        // The time runs from the player's city centre to the target, using the
                        // server stage speed divided by 1000. Example: distance 50 with stage
                        // speed 5000 gives 10 seconds.
                        var distance = pos - worldStart;
                        var time = distance.magnitude / (mapMarchingInfo.getStageSpeed() / 1000f);
                        ALUGUICommon.setLabelTxt(wnd.txtTargetPos, StringUtil.StringBuild(pos.x, ",", pos.y));
                        var targetTime = Mathf.CeilToInt(time);
                        _m_AttackMonsterTime = targetTime;
                        ALUGUICommon.setLabelTxt(wnd.txtMarchTime,
                            TimeUtil.ConvertSecondsToFormatStringHMS(targetTime));
                    }
                    break;
                case MarchingStatus.Collection:
                    ALUGUICommon.setGameObjEnable(wnd.goResPoint, true);
                    // The resource is found by the march's target type ID and must exist, because
                    // its relateId is read below.
                    var Grand_resource = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(mapMarchingInfo.getTargetTypeId());
                    float gatherCountData = 0;
                    // The second extra data holds the speed and the gathered amount, separated by
                    // a semicolon, and is parsed with the invariant culture. The amount is capped
                    // at the team's weight. Example: "0.5;120" with weight 100 shows 100. With
                    // fewer than two parts, the count shows 0 and gatherSpeed keeps its old value.
                    string[] extData2Spl = mapMarchingInfo.getExtraData2().Split(';');
                    if (extData2Spl.Length >= 2)
                    {
                        gatherSpeed = float.Parse(extData2Spl[0], CultureInfo.InvariantCulture);
                        gatherCountData = Math.Min(_m_Teaminfo.TotalWeight, float.Parse(extData2Spl[1], CultureInfo.InvariantCulture));
                    }
                    ALUGUICommon.setLabelTxt(wnd.txtGatherCount, gatherCountData);
                    // The elapsed seconds are measured from the stage start time to the client's
                    // current time.
                    gatherTime = (int)TimeUtil.GetDeltaTimeInSeconds(TimeUtil.GetCurrentTimeByClient(),
                                           TimeUtil.GetDataTime(mapMarchingInfo.getStageStartTm()));
                    ALUGUICommon.setLabelTxt(wnd.txtGatherTime, TimeUtil.ConvertSecondsToFormatStringHMS(gatherTime));
                    var grandMapResourceInfo = GrandMapResourceTable.GrandMapResourcesByKey(Grand_resource.relateId);
                    var itemResInfo = ItemTable.ItemsByKey(grandMapResourceInfo.ResouceType);
                    _m_ImgResource.setTexture(itemResInfo.Icon(0).Value.MainId, itemResInfo.Icon(0).Value.SubId);
                    // Removing the handler before adding it keeps a repeated TargetInfo call from
                    // ticking the counter twice per second.
                    SlgMsgSend.UnregisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
                    SlgMsgSend.RegisterMsg(SlgMsgType.TimerInSecond, ShowCollectTime);
                    break;
                case MarchingStatus.DefendCity:
                    // The world-city callback view shows only the garrison panel. Other views show
                    // the defended city's level, name, defense cost, position and travel time.
                    if (_m_ViewMarchingType != ViewMarchingType.WorldCityCallBack)
                    {
                        ALUGUICommon.setGameObjEnable(wnd.goGOInfo, true);
                        if (mapMarchingInfo != null)
                        {
                            var endPos = new Vector2(mapMarchingInfo.getTargetX(), mapMarchingInfo.getTargetY());
                            var _cyId = (int) (mapMarchingInfo.getTargetId() / 100);
                            Singleton<WorldMapCityMgr>.instance.WorldCityDic.TryGetValue(_cyId, out var _cityInfo);
                            if (_cityInfo != null)
                            {
                                ALUGUICommon.setLabelTxt(wnd.txtTargetLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _cityInfo.level));
                                ALUGUICommon.setLabelTxt(wnd.txtTargetName, SLGLanguageSqlite.instance.getLanguage(_cityInfo.refData.Name));
                            }
                            
                            ALUGUICommon.setLabelTxt(wnd.txtExpend, GeneralTable.Instance.DefenseCityCostNum);
                            ALUGUICommon.setLabelTxt(wnd.txtTargetPos, StringUtil.StringBuild(endPos.x, ",", endPos.y));
                            // This distance runs from the march's own city coordinates to the
                            // defended position, not from the city centre used in the other
                            // branches.
                            var distance = new Vector2(mapMarchingInfo.getCityX(), mapMarchingInfo.getCityY()) - endPos;
                            
                            var time = distance.magnitude / (mapMarchingInfo.getStageSpeed() / 1000f);
                            var targetTime = Mathf.CeilToInt(time);
                            ALUGUICommon.setLabelTxt(wnd.txtMarchTime, TimeUtil.ConvertSecondsToFormatStringHMS(targetTime));
                        }
                    }
                    else
                    {
                        ALUGUICommon.setGameObjEnable(wnd.goGarrison, true);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true when the guilds differ, or when both the player and the target have guild
        /// 0. Examples: player 5 and target 5 give false, player 5 and target 0 give true, player 0
        /// and target 0 give true.
        /// </summary>
        private bool IsEnemyGuild(long _guildID)
        {
            return _guildID != Singleton<CharacterMgr>.instance.GuildId ||
                   Singleton<CharacterMgr>.instance.GuildId == 0 && _guildID == 0;
        }

        /// <summary>
        /// Handles TimerInSecond. It adds one second and shows floor(speed × seconds) as the count,
        /// which replaces the weight-capped amount TargetInfo showed. Example: speed 0.5 after 7
        /// seconds shows 3.
        /// </summary>
        void ShowCollectTime(object _objs)
        {
            gatherTime += 1;
            int NewGatherCountData = Mathf.FloorToInt(gatherSpeed * gatherTime);
            ALUGUICommon.setLabelTxt(wnd.txtGatherCount, NewGatherCountData);
            ALUGUICommon.setLabelTxt(wnd.txtGatherTime,
                TimeUtil.ConvertSecondsToFormatStringHMS(gatherTime));
        }

        /// <summary>
        /// A garrisoned team gets the retreat button, and any other team gets the garrison button;
        /// exactly one of the two is shown.
        /// </summary>
        private void IsTeamDefendCity(bool _isDefendCity)
        {
            ALUGUICommon.setGameObjEnable(wnd.btnCityWallGarrision, !_isDefendCity);
            ALUGUICommon.setGameObjEnable(wnd.btnCityWallRetreat, _isDefendCity);
        }

        /// <summary>
        /// Opens the city-wall view for the given team. RefreshProperty must come before
        /// InitTeamDetailItem because it loads _m_Teaminfo. Only the wall-garrison panel is shown,
        /// editing is hidden, and TargetInfo is not run.
        /// </summary>
        public void InitCityWallInfo(int _select)
        {
            selectTeam = _select;
            InitTeamItem(selectTeam);
            RefreshProperty();
            InitTeamDetailItem();
            _m_ViewMarchingType = ViewMarchingType.MyCityWallInfo;
            ALUGUICommon.setGameObjEnable(wnd.goResPoint, false);
            ALUGUICommon.setGameObjEnable(wnd.goGOInfo, false);
            ALUGUICommon.setGameObjEnable(wnd.goGarrison, false);
            ALUGUICommon.setGameObjEnable(wnd.goBattle, false);
            ALUGUICommon.setGameObjEnable(wnd.btnEdit, false);
            ALUGUICommon.setGameObjEnable(wnd.goWallGarrision, true);
            ALUGUICommon.setGameObjEnable(wnd.goMark, _m_Teaminfo.IsAutoBattleArmy);
            IsTeamDefendCity(_m_Teaminfo.MarchingStatu == MarchingStatus.Garrison);
        }

        /// <summary>
        /// 地表界面初始化粮仓信息
        /// </summary>
        public void InitGroundMapInfo(ViewMarchingType _type, Vector2 _pos, int _initTeam = 0)
        {
            // Sets the view type and target, chooses the team and the visible slots for that view,
            // then refreshes everything. DefaultCallBack keeps the current ground object and the
            // selectTeam set by the caller. CityCallBack, Visit and WorldCityCallBack select the
            // first team of the list they get and expect it to be non-empty.
            _m_ViewMarchingType = _type;
            _m_WorldEndPos = _pos;
            switch (_type)
            {
                case ViewMarchingType.DefaultCallBack:
                    InitTeamItem(_initTeam);
                    break;
                case ViewMarchingType.None:
                    groundMapObjectData =  Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(_pos);
                    selectTeam = _initTeam;
                    InitTeamItem(selectTeam);
                    break;
                case ViewMarchingType.ResCallBack:
                    groundMapObjectData = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(_pos);
                    // The resource's march entry supplies the team, so only that team's slot is
                    // shown.
                    var _resID = Singleton<WorldMapResource>.instance.GetResPlayerID((int)_pos.x, (int)_pos.y);
                    selectTeam = _resID.teamId;
                    tempListID.Clear();
                    tempListID.Add(_resID);
                    InitTeamItem(tempListID);
                    break;
                case ViewMarchingType.CityCallBack:
                    tempListID = Singleton<WorldMapResource>.instance.GetALLMarchingStatusMyPlayer((int)_pos.x, (int)_pos.y, MarchingStatus.Garrison);
                    selectTeam = tempListID[0].teamId;
                    InitTeamItem(tempListID);
                    break;
                case ViewMarchingType.Visit:
                    tempListID = Singleton<WorldMapResource>.instance.GetALLMarchingStatusMyPlayer((int)_pos.x, (int)_pos.y, MarchingStatus.Visiting);
                    selectTeam = tempListID[0].teamId;
                    InitTeamItem(tempListID);
                    break;
                case ViewMarchingType.WorldCityCallBack:
                    // Reads the city and grid stored in WorldCityMgr as current, not the position
                    // passed in.
                    var _cityInfo = Singleton<WorldMapCityMgr>.instance.WorldCityDic[Singleton<WorldMapCityMgr>.instance.curCityID];
                    tempListID = Singleton<WorldMapCityMgr>.instance.GetCallBackTeam(_cityInfo, Singleton<WorldMapCityMgr>.instance.curGridID);
                    selectTeam = tempListID[0].teamId;
                    InitTeamItem(tempListID);
                    break;
            }

            RefreshProperty();
            InitTeamDetailItem();
            TargetInfo();
        }
        /// <summary>
        /// 地表界面金矿金矿信息
        /// </summary>
        public void InitGoldMineInfo(Vector2 _pos, int _initTeam)
        {
            // Opens the gather view for one team at a gold mine. It differs from the ResCallBack
            // path in InitGroundMapInfo by passing that team to GetResPlayerID and by keeping the
            // given team rather than the returned one.
            _m_ViewMarchingType = ViewMarchingType.ResCallBack;
            _m_WorldEndPos = _pos;
            groundMapObjectData = Singleton<WorldMapMgr>.instance.GetGroundMapObjectRef(_pos);
            var _resID = Singleton<WorldMapResource>.instance.GetResPlayerID((int)_pos.x, (int)_pos.y, _initTeam);
            selectTeam = _initTeam;
            tempListID.Clear();
            tempListID.Add(_resID);
            InitTeamItem(tempListID);
            RefreshProperty();
            InitTeamDetailItem();
            TargetInfo();
        }

        /// <summary>
        /// Sets up the fight view: it loads the team, shows only the battle panel and enables
        /// editing. No map target is involved.
        /// </summary>
        private void ShowFight(int _initTeam)
        {
            _m_ViewMarchingType = ViewMarchingType.FightLevel;
            selectTeam = _initTeam;
            InitTeamItem(_initTeam);
            RefreshProperty();
            InitTeamDetailItem();
            ALUGUICommon.setGameObjEnable(wnd.goResPoint, false);
            ALUGUICommon.setGameObjEnable(wnd.goGOInfo, false);
            ALUGUICommon.setGameObjEnable(wnd.goGarrison, false);
            ALUGUICommon.setGameObjEnable(wnd.goWallGarrision, false);
            ALUGUICommon.setGameObjEnable(wnd.goBattle, true);
            ALUGUICommon.setGameObjEnable(wnd.btnEdit, true);
        }

        /// <summary>
        /// 军阀战斗显示
        /// </summary>
        public void InitToFightSeignior(int _initTeam, RefData.CityMap _cityMap)
        {
            // Unlike InitToFightLevel, this shows the window itself before filling it.
            showWnd();
            _m_BattleFightType = BattleFightType.Seignior;
            _m_CityMap = _cityMap;
            ShowFight(_initTeam);
        }

        /// <summary>
        /// 副本战斗显示 
        /// </summary>
        public void InitToFightLevel(int _stageID, int _initTeam = 0)
        {
            _m_BattleFightType = BattleFightType.Customs;
            _m_LocalStageID = _stageID;
            ShowFight(_initTeam);
        }

        /// <summary>
        /// Returns false when the window or its battle panel is not built. Otherwise it reports
        /// whether the battle panel is active.
        /// </summary>
        public bool GetBattleActive()
        {
            if (null == wnd || null == wnd.goBattle)
                return false;
            return wnd.goBattle.activeSelf;
        }

        /// <summary>
        /// Called by the team edit window with the chosen team. It rebuilds the seignior fight view
        /// for that team on the stored city map.
        /// </summary>
        void BattleSeigniorCallBack(int _teamID)
        {
            selectTeam = _teamID;
            InitToFightSeignior(selectTeam, _m_CityMap);
            showWnd();
        }

        /// <summary>
        /// Called by the team edit window. It rebuilds the stage fight view for the chosen team and
        /// the stored stage.
        /// </summary>
        void BattlelevelCallBack(int _teamID)
        {
            selectTeam = _teamID;
            InitToFightLevel(_m_LocalStageID, selectTeam);
        }

        private void BtnBattleChangeOnClick(GameObject _go)
        {
            // Stage fights open the editor on the current team. Seignior fights open it on team 0
            // and return through BattleSeigniorCallBack.
            if (_m_BattleFightType == BattleFightType.Customs)
            {
                SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.ShowWin(selectTeam, BattlelevelCallBack);
            }
            else
            {
                SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.ShowWin(0, BattleSeigniorCallBack);
            }
        }

        private void BtnBattleLevelOnClick(GameObject _go)
        {
            // The team needs at least one hero with soldiers before a fight. Each failed check
            // shows its own tip and stops.
            if (_m_Teaminfo.GetBattleTeamHeroCount() == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance
                    .getLanguage("TeamNoHero"));
                return;
            }

            if (!_m_Teaminfo.SearchHeroHasSoldier())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance
                    .getLanguage("FailByZeroSoldier"));
                return;
            }
					
            // The flag is set before the request, so extra clicks send nothing until the flag is
            // cleared on show, hide or init.
            if (!_m_IsEnterFight)
            {
                _m_IsEnterFight = true;
                Singleton<BattleTeamMgr>.instance.RequestTeamProperty(_m_Teaminfo.index, BattleLevelCallBack);
            }
        }

        /// <summary>
        /// Runs after RequestTeamProperty replies. It enters the stage type that matches
        /// _m_BattleFightType for the selected team.
        /// </summary>
        void BattleLevelCallBack()
        {
            if (_m_BattleFightType == BattleFightType.Customs)
            {
                var battlestage = new NewBattleStage(_m_LocalStageID, selectTeam);
                battlestage.enterStage();
            }
            else
            {
                var sigBatlestage = new SeigniorBattleStage(selectTeam, _m_CityMap);
                sigBatlestage.enterStage();
            }
        }

        /// <summary>
        /// Hides this window while the team editor is open. The editor's callback reopens it in the
        /// DefaultCallBack view with the same target position.
        /// </summary>
        private void BtnEditOnClick(GameObject _go)
        {
            hideWnd();
            SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.ShowWin(0, HideWndCallBack);

        }

        void HideWndCallBack(int _teamID)
        {
            selectTeam = _teamID;
            InitGroundMapInfo(ViewMarchingType.DefaultCallBack, _m_WorldEndPos, _teamID);
            showWnd();
        }

        /// <summary>
        /// Reopens in the None view, which reads the ground object at the stored position again
        /// before refreshing.
        /// </summary>
        void EexpeditionChangeTeamCallBack(int _teamID)
        {
            selectTeam = _teamID;
            
            InitGroundMapInfo(ViewMarchingType.None, _m_WorldEndPos, _teamID);
            showWnd();
            
            
        }

        private void BtnEexpeditionChangeTeamOnClick(GameObject _go)
        {
            hideWnd();
            SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.ShowWin(selectTeam, EexpeditionChangeTeamCallBack);
        }

        private void BtnHaloOnClick(GameObject _go)
        {
            // Opens the halo overview with the team's own halo list.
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

        private void BtnChangeTeamOnClick(GameObject _go)
        {
            // Used from the city-wall view. The callback reopens the wall view for the team picked
            // in the editor.
            SLGBasicUIWnd<GUIWndTeamEdit, GUIMonoTeamEdit>.instance.ShowWin(selectTeam, CityInfoCallBack);
        }

        void CityInfoCallBack(int _teamID)
        {
            selectTeam = _teamID;
            showWnd();
            InitCityWallInfo(selectTeam);
        }

        /// <summary>
        /// Requires the barracks to exist as an ArmyBuildingModel and the team to be free. It then
        /// requests the opposite of the current checkmark state.
        /// </summary>
        private void BtnAutoSupplyOnClick(GameObject _go)
        {
            var barrackModle =
                Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Barracks) as
                    ArmyBuildingModel;
            if (barrackModle == null)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance
                    .GetLanguage("TeamAllocateNoSBarracksTip"));
                return;
            }

            if (!_m_Teaminfo.IsMarchingFree())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance
                    .GetLanguage(_m_Teaminfo.GetMarchingStatusTip()));
                return;
            }

            Singleton<BattleTeamMgr>.instance.RequestTeamAutoAllocation(selectTeam, !wnd.goMark.activeSelf, BtnSupplyCompleteCallBack);
        }

        private void BtnSupplyCompleteCallBack()
        {
            // The message key is chosen from the checkmark state before the flip. The checkmark is
            // then toggled, because the window keeps the setting only there.
            var language = wnd.goMark.activeSelf ? "AutoSetFail" : "AutoSetSucceed";
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance
                .GetLanguage(language));
            ALUGUICommon.setGameObjEnable(wnd.goMark, !wnd.goMark.activeSelf);
        }

        private void BtnRetreatGarrisionOnClick(GameObject _go)
        {
            // Both retreat buttons send the same wall-withdraw request for the team's index.
            Singleton<WorldMapMgr>.instance.RequestWithdrawGarrisonWall(_m_Teaminfo.index, WithdrawGarrisonWallCallBack);
        }

        private void BtnCityWallRetreatOnClick(GameObject _go)
        {
            Singleton<WorldMapMgr>.instance.RequestWithdrawGarrisonWall(_m_Teaminfo.index, WithdrawGarrisonWallCallBack);
        }

        private void BtnCityWallOnClick(GameObject _go)
        {
            // Sends the whole team object. The callback closes the window and shows the garrison
            // tip.
            Singleton<WorldMapMgr>.instance.RequestGarrisonWall(_m_Teaminfo, GarrisonWallCallBack);
        }

        private void WithdrawGarrisonWallCallBack()
        {
            hideWnd();
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance
                .getLanguage("CancelGarrisonSucceed"));
        }
        
        private void GarrisonWallCallBack()
        {
            hideWnd();
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance
                .getLanguage("GarrisonSucceed"));
        }


        private void BtnClosedOnClick(GameObject _go)
        {
            hideWnd();
        }

        private void BtnDefendCityRecallOnClick(GameObject _go)
        {
            var _str = SLGLanguageSqlite.instance.GetLanguage("ConfirmRetreat");
            // Asks for confirmation first. The cancel request goes out only from the confirm
            // action, and the callback shows the march tip and closes the window.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(_str, () =>
            {
                Singleton<WorldMapMgr>.instance.RequestMarchCancle(selectTeam, DefendCityRecallCallBack);
            }, null, true);
        }

        private void DefendCityRecallCallBack()
        {
            SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance
                .getLanguage("StartMarch"));
            hideWnd();
        }

        private void BtnBattleOnClick(GameObject _go)
        {
            // The checks run in a fixed order: heroes, then soldiers, then a free team. Only the
            // first failure is shown.
            if (_m_Teaminfo.GetBattleTeamHeroCount() == 0)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance
                    .GetLanguage("GoFailByTeamNoHero"));
                return;
            }
            if (!_m_Teaminfo.SearchHeroHasSoldier())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance
                    .getLanguage("FailByZeroSoldier"));
                return;
            }

            if (!_m_Teaminfo.IsMarchingFree())
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite.instance
                    .GetLanguage(_m_Teaminfo.GetMarchingStatusTip()));
                return;
            }

            // A garrisoned team has to leave its post, so the player confirms first. The tip shows
            // the team number counted from 1.
            if (_m_Teaminfo.MarchingStatu == MarchingStatus.Garrison)
            {
                var _str = SLGLanguageSqlite.instance.getLanguage("GarrisonOut", _m_Teaminfo.index + 1);
                SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(_str, () =>
                {
                    StartMarching();
                }, null,true);
            }
            else
            {
                StartMarching();
            }
            
        }

        private void StartMarching()
        {
            // Dispatches on the element cached by TargetInfo. For monster, player-city and gather
            // targets the window stays open here and closes when UPDATE_MARCH_START arrives. For
            // world cities it closes at once.
            switch (_curMatchingToMapObjectElement)
            {
                case MapObjectElement.Monster:
                    if (groundMapObjectData == null)
                    {
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite
                            .instance.getLanguage("TargetmonsterDead"));
                        return;
                    }
                    // Monster marches spend hunt tokens, and the owned count comes from a fresh
                    // ItemInfo for that item ID.
                    var plmItem = new ItemInfo(Singleton<ItemMgr>.instance.GetItemID(EnumItemType.HuntToken));
                    if (plmItem.count < _m_ExpendItemNum)
                    {
                        var _itemname = SLGLanguageSqlite.instance.getLanguage(plmItem.itemRef.NameKey);
                        SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(SLGLanguageSqlite
                            .instance.getLanguage("LackOfItem", _itemname));
                        return;
                    }

                    Singleton<WorldMapMgr>.instance
                        .RequestMarchMonster(new DLMapPos(_m_WorldEndPos), selectTeam);
                    break;
                case MapObjectElement.City:
                    // Without enough war tokens, control passes to GetMinResBundleId and no march
                    // is sent. The same check guards the world-city and gather cases.
                    if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.WarToken) < _m_ExpendItemNum)
                    {
                        Singleton<ItemMgr>.instance.GetMinResBundleId(EnumItemType.WarToken, true);
                        return;
                    }

                    // Sends nothing when TargetInfo found no city at the position. Otherwise
                    // IsEnemyGuild chooses between an attack and a garrison march.
                    if (_m_CurCityInfo != null)
                    {
                        if (IsEnemyGuild(_m_CurCityInfo.getGuildId()))
                        {
                            Singleton<WorldMapMgr>.instance.RequestMarchHitCastleRes(_m_CurCityInfo.getUid(),
                                _m_WorldEndPos, selectTeam);
                        }
                        else
                        {
                            Singleton<WorldMapMgr>.instance.RequestMarchGarrison(_m_CurCityInfo.getUid(), _m_WorldEndPos,
                                selectTeam);
                        }
                    }

                    break;
                case MapObjectElement.WorldCity:
                    if (groundMapObjectData == null)
                    {
                        return;
                    }
                    if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.WarToken) < _m_ExpendItemNum)
                    {
                        Singleton<ItemMgr>.instance.GetMinResBundleId(EnumItemType.WarToken, true);
                        return;
                    }

                    var _worldCity =
                        Singleton<WorldMapCityMgr>.instance.WorldCityDic[groundMapObjectData.relateId];
                    var _gridInfo = _worldCity.gridInfoList[groundMapObjectData.gridID-1];
                    
                    // A grid held by the player's own guild is reinforced, and any other grid is
                    // attacked. Each request is sent only if the matching WorldCityMgr check
                    // passes, yet the window closes either way.
                    if (_gridInfo.ownGuildId != 0 && _gridInfo.ownGuildId == Singleton<CharacterMgr>.instance.GuildId)
                    {
                        if (Singleton<WorldMapCityMgr>.instance.CheckWorldCityGarrison(_worldCity,
                            groundMapObjectData.gridID))
                        {
                            Singleton<WorldMapMgr>.instance.RequestWorldCityMarchGarrison(selectTeam,
                                groundMapObjectData.relateId,
                                groundMapObjectData.gridID);
                        }
                    }
                    else
                    {
                        if (Singleton<WorldMapCityMgr>.instance.CheckWorldCityAttack(_worldCity))
                        {
                            Singleton<WorldMapMgr>.instance.RequestMarchWorldCityHitCastleRes(selectTeam,
                                groundMapObjectData.relateId,
                                groundMapObjectData.gridID);
                        }
                    }

                    hideWnd();
                    break;
                default:

                    if (Singleton<CurrencyMgr>.instance.GetItemAllValue(EnumItemType.WarToken) < _m_ExpendItemNum)
                    {
                        Singleton<ItemMgr>.instance.GetMinResBundleId(EnumItemType.WarToken, true);
                        return;
                    }

                    // A real resource at the target is gathered by its ID. A shown simulated
                    // resource at the same position is used only when no simulated march is
                    // already running. Any other case only logs an error.
                    if (Singleton<WorldMapResource>.instance.ResourceDic.ContainsKey(_m_WorldEndPos))
                    {
                        var _info = Singleton<WorldMapResource>.instance.ResourceDic[_m_WorldEndPos];
                        Singleton<WorldMapMgr>.instance.RequestMarchCollection(new DLMapPos(_m_WorldEndPos),
                            selectTeam,
                            _info.ID);
                    }
                    else if (Singleton<WorldMapResource>.instance.showSimulateResource()
                             && _m_WorldEndPos == Singleton<WorldMapResource>.instance.simulateResourceVec)
                    {
                        if (Singleton<WorldMapResource>.instance.simulateStatus != MarchingStatus.None)
                        {
                            Debug.LogError("已经有模拟行军的");
                            return;
                        }
                        Singleton<WorldMapMgr>.instance.RequestMarchCollection(new DLMapPos(_m_WorldEndPos),
                            selectTeam,
                            Singleton<WorldMapResource>.instance.simulateResource.ID);
                    }
                    else
                    {
                        Debug.LogError("找不到对应资源信息！");
                    }

                    break;
            }
        }

        private void BtnRetreatOnClick(GameObject _go)
        {
            var _str = SLGLanguageSqlite.instance.GetLanguage("ConfirmRetreat");
            // Same confirmation and cancel flow as the garrison recall button, including the same
            // callback.
            SLGBasicUIWnd<GUIWndGeneralConfirm, GUIMonoGeneralConfirm>.instance.OpenShowInfoWnd(_str, () =>
            {
                Singleton<WorldMapMgr>.instance.RequestMarchCancle(selectTeam, DefendCityRecallCallBack);
            }, null, true);
        }
    }
}
