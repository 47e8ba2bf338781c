/*
 * Shows the player's garrison teams as a row of list entries, one per entry of
 * WorldMapMgr.MyGarrisonList, next to a detail panel for the selected team with hero slots, total
 * soldiers, siege equipment, two skills and halos. At init the sub-window wrappers are built
 * around the mono's widgets. Each show resets the selection to index 0 and refills both the list
 * and the detail. Picking another team rebuilds only the detail and moves the list highlight. The
 * send-back button asks the server to repatriate the selected team; success closes the window, and
 * failure refetches the garrison list and then either closes or redraws.
 */
using System.Collections.Generic;
using GarvaFen;
using GC2GS;
using SLGGame.RefData;
using UnityEngine;
using UnityEngine.UI;

namespace SLGGame
{
    public class GUIWndTeamGarrisonManage : SLGBasicUIWnd<GUIWndTeamGarrisonManage, GUIMonoTeamGarrisonManage>
    {
        protected override string _monoAssetPath => GUIMonoTeamGarrisonManage.assetPath;

        protected override string _monoObjName => GUIMonoTeamGarrisonManage.objName;

        protected override ALResourceCore _resourceCore => SLGGameResModule.instance;

        /// <summary>
        /// Parallel to wnd.teamDetailItemList; wrapper i shows the garrison actor whose position is
        /// i.
        /// </summary>
        private List<GUIWndGarrisonHeroItem> teamDetailItemList = new List<GUIWndGarrisonHeroItem>();

        private List<GUIWndGarrisonListItem> teamListItemList = new List<GUIWndGarrisonListItem>();

        private List<GUIWndHaloItem> _m_HaloItemList = new List<GUIWndHaloItem>();

        /// <summary>
        /// Halo ids actually on screen, rebuilt by RefreshHalo from the team's halos plus padding.
        /// </summary>
        private List<int> _m_ShowHalo = new List<int>();

        private GUIWndTeamDetailSiegeItem _m_TeamDetailSiegeItem;

        /// <summary>
        /// Garrison shown in the detail panel; the halo button reads it, so it stays null until a
        /// detail has been drawn.
        /// </summary>
        private GC2GS_GarrisonUserInfo _m_TeampUserInfo ;

        private GUIWndTeamSkillItem _m_TeamSkillItem1;

        private GUIWndTeamSkillItem _m_TeamSkillItem2;

        /// <summary>
        /// Index into MyGarrisonList. It is also passed to the list items for highlighting and to
        /// the repatriation request.
        /// </summary>
        private int selectTeam = 0;
        private int soldierNum = 0;

        public GUIWndTeamGarrisonManage() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override void _onWndInitDone()
        {
            ALUGUICommon.combineBtnClick(wnd.btnClosed, BtnClosedOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnSendBack, BtnSendBackOnClick);
            ALUGUICommon.combineBtnClick(wnd.btnHalo, BtnHaloOnClick);
            // Must run before any refresh, because the refresh methods dereference the wrappers it
            // creates.
            InitHeroInfo();
        }

        private void InitTeamItem()
        {
            // Iterates over the UI slots, not the garrisons. Slots past the garrison count are
            // hidden, and garrisons past the slot count are not listed.
            for (int i = 0; i < teamListItemList.Count; i++)
            {
                if(i < Singleton<WorldMapMgr>.instance.MyGarrisonList.Count)
                {
                    teamListItemList[i].go.SetActive(true);
                    teamListItemList[i].InitInfo(Singleton<WorldMapMgr>.instance.MyGarrisonList[i], selectTeam);
                } else
                {
                    teamListItemList[i].go.SetActive(false);
                }
                
            }
            return;
        }

        private void InitTeamDetailItem()
        {
            _m_TeampUserInfo = Singleton<WorldMapMgr>.instance.MyGarrisonList[selectTeam];
            var garrisonTeam = _m_TeampUserInfo.getGarrisonTeam();
            soldierNum = 0;
            for (int i = 0; i < teamDetailItemList.Count; i++)
            {
                var _tempId = i;
                // Hero slot i takes the actor whose getPos equals i, or null if there is none. For
                // example, actors at positions 0 and 2 with 300 and 500 soldiers leave slot 1
                // empty and give a total of 800.
                GC2GS_GarrisonActorInfo _tempInfo = garrisonTeam.Find(x => x.getPos() == _tempId);
                teamDetailItemList[i].InitInfo(_tempInfo);
                soldierNum += _tempInfo == null ? 0 : _tempInfo.getSoldiers();
            }

            ALUGUICommon.setLabelTxt(wnd.txtArmyNum, soldierNum);
            
            _m_TeamDetailSiegeItem.InitInfoGarrison(_m_TeampUserInfo.getOrdnanceType(), _m_TeampUserInfo.getOrdnanceLevel());

            _m_TeamSkillItem1.InitSkill(_m_TeampUserInfo.getSkillOne(), _m_TeampUserInfo.getSkillOneLv());
            _m_TeamSkillItem2.InitSkill(_m_TeampUserInfo.getSkillTwo(), _m_TeampUserInfo.getSkillTwoLv());

            RefreshHalo(_m_TeampUserInfo.getHalos());
        }

        protected override void _onShowWnd()
        {
            RefreshWinInfo();
        }

        private void RefreshWinInfo()
        {
            // Every show or refresh goes back to the first garrison, whatever was selected before.
            selectTeam = 0;
            InitTeamItem();
            InitTeamDetailItem();
        }

        public void SelectTeamChg(int _teamID)
        {
            // Reselecting the current team does nothing, so clicks on the highlighted entry cause
            // no redraw.
            if (selectTeam != _teamID)
            {
                selectTeam = _teamID;
                InitTeamDetailItem();

                // Bounded by the garrison count rather than the slot count, so hidden slots are
                // not touched.
                for (int i = 0; i < Singleton<WorldMapMgr>.instance.MyGarrisonList.Count; i++)
                {
                    teamListItemList[i].SelectShow(_teamID);
                }
            }

        }

        protected override void _onHideWnd()
        {
            // Closing this window also clears the world-map menu on the main window.
            GUIWndMain.instance.SetWorldMapMenuType(WorldMapMenuType.None, Vector2.zero, WorldMapMenuResType.None);
        }

        protected override void _onReset()
        {
        }

        /// <summary>
        /// The sub-window wrappers are dropped from their lists without a discard call. The siege
        /// and skill items are discarded and nulled.
        /// </summary>
        protected override void _onDiscard()
        {
            _m_HaloItemList.Clear();
            teamListItemList.Clear();
            teamDetailItemList.Clear();
            _m_ShowHalo.Clear();

            if (_m_TeamDetailSiegeItem != null)
            {
                _m_TeamDetailSiegeItem.discard();
                _m_TeamDetailSiegeItem = null;
            }

            if (_m_TeamSkillItem1 != null)
            {
                _m_TeamSkillItem1.discard();
                _m_TeamSkillItem1 = null;
            }

            if (_m_TeamSkillItem2 != null)
            {
                _m_TeamSkillItem2.discard();
                _m_TeamSkillItem2 = null;
            }
        }

        /// <summary>
        /// Pads the team's halos with the lowest unused ids, from 1 up to HaloDocTable.Count, until
        /// there is one id per halo slot. For example, with 4 slots and team halos [3] the display
        /// list becomes [3,1,2,4]. Each item also receives the unpadded team list.
        /// </summary>
        private void RefreshHalo(List<int> _haloList)
        {
            _m_ShowHalo.Clear();
            _m_ShowHalo.AddRange(_haloList);
            if (_m_ShowHalo.Count < wnd.haloItemList.Count)
            {
                for (int i = 0; i < HaloDocTable.Count; i++)
                {
                    if (!_m_ShowHalo.Contains(i + 1))
                    {
                        _m_ShowHalo.Add(i + 1);
                    }

                    // Stops as soon as every slot has an id. If the team already has at least as
                    // many halos as slots, no padding happens and only the first ones are shown.
                    if (_m_ShowHalo.Count >= wnd.haloItemList.Count)
                    {
                        break;
                    }
                }
            }

            for (int i = 0; i < wnd.haloItemList.Count; i++)
            {
                var doc = HaloDocTable.HaloDocsByKey(_m_ShowHalo[i]);
                _m_HaloItemList[i].InitializeInfo(doc, _haloList, false);
            }
        }

        private void InitHeroInfo()
        {
            // The Count == 0 guards build each wrapper list only once. The siege and skill
            // wrappers, by contrast, are recreated on every call.
            if (teamDetailItemList.Count == 0)
            {
                for (int i = 0; i < wnd.teamDetailItemList.Count; i++)
                {
                    teamDetailItemList.Add(new GUIWndGarrisonHeroItem(wnd.teamDetailItemList[i]));
                }
            }

            if (teamListItemList.Count == 0)
            {
                for (int i = 0; i < wnd.teamListItemList.Count; i++)
                {
                    teamListItemList.Add(new GUIWndGarrisonListItem(wnd.teamListItemList[i]));
                }
            }

            if (_m_HaloItemList.Count == 0)
            {
                for (int i = 0; i < wnd.haloItemList.Count; i++)
                {
                    _m_HaloItemList.Add(new GUIWndHaloItem(wnd.haloItemList[i]));
                }
            }


            _m_TeamDetailSiegeItem = new GUIWndTeamDetailSiegeItem(wnd.teamDetailSiegeItem);

            _m_TeamSkillItem1 = new GUIWndTeamSkillItem(wnd.teamSkillItem1);

            _m_TeamSkillItem2 = new GUIWndTeamSkillItem(wnd.teamSkillItem2);
            
        }

        private void BtnClosedOnClick(GameObject _go)
        {
            hideWnd();
        }

        private void BtnSendBackOnClick(GameObject _go)
        {
            // The request is keyed by the selected list index, and its result arrives in
            // TeamRepatriatedReCallBack.
            Singleton<WorldMapMgr>.instance.RequestTeamRepatriatedRes(selectTeam, TeamRepatriatedReCallBack);
        }

        private void BtnHaloOnClick(GameObject _go)
        {
            if (_m_TeampUserInfo != null)
            {
                GUIWndHaloOverview.instance.ShowWnd(_m_TeampUserInfo.getHalos());
            }
        }

        private void TeamRepatriatedReCallBack(int _code)
        {
            // A code of 0 means success. Any other code shows a state-change tip and reloads the
            // garrisons, because the list may be out of date.
            if (_code == 0)
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SoldierPassive"));
                hideWnd();
            }
            else
            {
                GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("HelpDefenseChangeState"));
                Singleton<WorldMapMgr>.instance.RequestGetGarrisonList(GetGarrisonListCallBack);
            }

        }

        private void GetGarrisonListCallBack()
        {
            // If the reload leaves no garrisons, the window closes. Otherwise RefreshWinInfo
            // redraws it and resets the selection to the first team.
            if(Singleton<WorldMapMgr>.instance.MyGarrisonList.Count == 0)
            {
                hideWnd();
            }
            else
            {
                RefreshWinInfo();
            }
        }

    }
}
