/*
 * Shows the list of visiting teams in a popup window and maps a visit rate to a reward box tier.
 * OpenWnd stores the team list from a city visit response and then shows the window. On show, each
 * pre-built grid item at position i is filled from team i, or hidden when there is no such team.
 * Grid items are created once from the prefab's item array when the window finishes initialising,
 * and are reset and discarded along with the window. The three static helpers use the same
 * threshold scale from the general table to pick a box index, a localised name or a sprite.
 */
using System;
using System.Collections.Generic;
using GC2GS;
using GC2GS.p005_WorldCityOp;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 老ui界面GuiWndVisitTeam
    /// </summary>
    public class GuiWndVisitTeam : SLGBasicUIWnd<GuiWndVisitTeam, GuiMonoVisitTeam>
    {
        /// <summary>
        /// Team data from the last OpenWnd call; it stays null until then, and in that case every
        /// grid item is hidden on show.
        /// </summary>
        private List<GC2GS_WorldCityVisitTeamInfo> visitTeams;

        /// <summary>
        /// One wrapper for each slot in the prefab's teamItemArray, in the same order; its count
        /// limits how many teams can be shown, and teams beyond it are not displayed.
        /// </summary>
        private List<GuiWndVisitTeamGridItem> teamItemList;

        /// <summary>
        /// 构造
        /// </summary>
        public GuiWndVisitTeam()
            : base(GarvaFen.EALUIWndLayer.ADDITION)
        {
            // Created in the constructor rather than in _onWndInitDone, so _onShowWnd, _onReset
            // and _onDiscard can loop over it even when init returned early without a mono.
            teamItemList = new List<GuiWndVisitTeamGridItem>();
        }

        /// <summary>
        /// ui prefab asset路径
        /// </summary>
        protected override string _monoAssetPath
        {
            get { return GuiMonoVisitTeam.assetPath; }
        }

        /// <summary>
        /// ui prefab name
        /// </summary>
        protected override string _monoObjName
        {
            get { return GuiMonoVisitTeam.objName; }
        }

        /// <summary>
        /// 资源核心
        /// </summary>
        protected override GarvaFen.ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        /// <summary>
        /// 窗口初始化完成
        /// </summary>
        protected override void _onWndInitDone()
        {
            // Without the mono there is no button or item array to wire up, so teamItemList stays
            // empty.
            if (null == wnd)
                return;
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.closeBtn, OnClickCloseBtn);

            for (int i = 0; i < wnd.teamItemArray.Length; i++)
            {
                teamItemList.Add(new GuiWndVisitTeamGridItem(wnd.teamItemArray[i]));
            }
        }

        /// <summary>
        /// 显示窗口
        /// </summary>
        protected override void _onShowWnd()
        {
            for (int i = 0; i < teamItemList.Count; i++)
            {
                // Slots past the end of the team list, or all slots when no list has been set, are
                // hidden so data from an earlier opening does not stay visible.
                if (null != visitTeams && i < visitTeams.Count)
                {
                    teamItemList[i].showWnd();
                    teamItemList[i].setItemInfo(visitTeams[i]);
                }
                else
                {
                    teamItemList[i].hideWnd();
                }
            }
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        protected override void _onHideWnd()
        {
        }

        /// <summary>
        /// 销毁窗口
        /// </summary>
        protected override void _onDiscard()
        {
            for (int i = 0; i < teamItemList.Count; i++)
            {
                teamItemList[i].discard();
                teamItemList[i] = null;
            }

            // After this the list is empty, so show and reset touch no items until the items are
            // built again.
            teamItemList.Clear();
        }

        /// <summary>
        /// 重置窗口
        /// </summary>
        protected override void _onReset()
        {
            for (int i = 0; i < teamItemList.Count; i++)
            {
                teamItemList[i].resetWnd();
            }
        }

        #region event

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        private void OnClickCloseBtn(GameObject go)
        {
            hideWnd();
        }

        #endregion

        /// <summary>
        /// 打开窗口
        /// </summary>
        /// <param name="_msg"></param>
        public void OpenWnd(GC2GS_005_045_GetCityVisitListRes _msg)
        {
            // The list is set before showing because _onShowWnd fills the grid items from it.
            visitTeams = _msg.getVisitTeams();
            base.showWnd();
        }

        /// <summary>
        /// 获取造访宝箱index
        /// </summary>
        /// <param name="_rate"></param>
        /// <returns></returns>
        public static int GetVisitBoxIndex(float _rate)
        {
            int _index = 0;
            // Tiers are half-open ranges from VisitPer(k) up to VisitPer(k+1), checked in order,
            // and the last tier has no upper bound; a rate with VisitPer(2) <= rate < VisitPer(3)
            // returns 2. A rate below VisitPer(0), or one that fits no range, keeps the default 0,
            // the same as the first tier.
            if (_rate >= RefData.GeneralTable.Instance.VisitPer(0) && _rate < RefData.GeneralTable.Instance.VisitPer(1))
            {
                _index = 0;
            }
            else if (_rate >= RefData.GeneralTable.Instance.VisitPer(1) && _rate < RefData.GeneralTable.Instance.VisitPer(2))
            {
                _index = 1;
            }
            else if (_rate >= RefData.GeneralTable.Instance.VisitPer(2) && _rate < RefData.GeneralTable.Instance.VisitPer(3))
            {
                _index = 2;
            }
            else if (_rate >= RefData.GeneralTable.Instance.VisitPer(3) && _rate < RefData.GeneralTable.Instance.VisitPer(4))
            {
                _index = 3;
            }
            else if (_rate >= RefData.GeneralTable.Instance.VisitPer(4))
            {
                _index = 4;
            }
            return _index;
        }

        /// <summary>
        /// 获取造访宝箱名称
        /// </summary>
        /// <param name="_rate"></param>
        /// <returns></returns>
        public static string GetVisitBoxName(float _rate)
        {
            // Returned empty when the rate is below VisitPer(0) or fits no range.
            string _name = string.Empty;
            // Uses the same ranges as GetVisitBoxIndex, and tier k reads key Boxreward_0 followed
            // by k+1, so a rate in the third range gives index 2 and key Boxreward_03. Names and
            // indices only stay matched while all three helpers keep identical conditions.
            if (_rate >= RefData.GeneralTable.Instance.VisitPer(0) && _rate < RefData.GeneralTable.Instance.VisitPer(1))
            {
                _name = SLGLanguageSqlite.instance.GetLanguage("Boxreward_01");
            }
            else if (_rate >= RefData.GeneralTable.Instance.VisitPer(1) && _rate < RefData.GeneralTable.Instance.VisitPer(2))
            {
                _name = SLGLanguageSqlite.instance.GetLanguage("Boxreward_02");
            }
            else if (_rate >= RefData.GeneralTable.Instance.VisitPer(2) && _rate < RefData.GeneralTable.Instance.VisitPer(3))
            {
                _name = SLGLanguageSqlite.instance.GetLanguage("Boxreward_03");
            }
            else if (_rate >= RefData.GeneralTable.Instance.VisitPer(3) && _rate < RefData.GeneralTable.Instance.VisitPer(4))
            {
                _name = SLGLanguageSqlite.instance.GetLanguage("Boxreward_04");
            }
            else if (_rate >= RefData.GeneralTable.Instance.VisitPer(4))
            {
                _name = SLGLanguageSqlite.instance.GetLanguage("Boxreward_05");
            }
            return _name;
        }

        /// <summary>
        /// 获取造访宝箱图标
        /// </summary>
        /// <param name="_rate"></param>
        /// <returns></returns>
        public static WCGGSpriteIndex GetVisitBoxIcom(float _rate)
        {
            // Stays 0 when no range matches, while the matched tiers use 431 to 435 in order.
            int _index = 0;
            if (_rate >= RefData.GeneralTable.Instance.VisitPer(0) && _rate < RefData.GeneralTable.Instance.VisitPer(1))
            {
                _index = 431;
            }
            else if (_rate >= RefData.GeneralTable.Instance.VisitPer(1) && _rate < RefData.GeneralTable.Instance.VisitPer(2))
            {
                _index = 432;
            }
            else if (_rate >= RefData.GeneralTable.Instance.VisitPer(2) && _rate < RefData.GeneralTable.Instance.VisitPer(3))
            {
                _index = 433;
            }
            else if (_rate >= RefData.GeneralTable.Instance.VisitPer(3) && _rate < RefData.GeneralTable.Instance.VisitPer(4))
            {
                _index = 434;
            }
            else if (_rate >= RefData.GeneralTable.Instance.VisitPer(4))
            {
                _index = 435;
            }
            // mainId is 40000 for every tier; only subId changes with the rate.
            return new WCGGSpriteIndex { mainId = 40000, subId = _index };
        }      
    }
}
