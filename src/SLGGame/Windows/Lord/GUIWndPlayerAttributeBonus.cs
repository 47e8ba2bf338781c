/*
 * Shows the player's attribute bonuses in one grid, with an interior tab and a military tab. The
 * tab toggles and team toggles only change isIterior and teamId and call RefreshList, which shows
 * the team toggles on the military tab only and reloads the grid. Each opening returns to the
 * interior tab with team 1.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    //玩家完全属性加成：内政与军事两个页签，军事页签下可选队伍
    public class GUIWndPlayerAttributeBonus : SLGBasicUIWnd<GUIWndPlayerAttributeBonus, GUIMonoPlayerAttributeBonus>
    {
        GuiWndPlayeAttributeGird gird;
        /// <summary>
        /// True selects the interior tab, false the military tab.
        /// </summary>
        bool isIterior = true;
        /// <summary>军事页签选中的队伍（队伍开关的序号 + 1）</summary>
        int teamId = 1;

        public GUIWndPlayerAttributeBonus() : base(EALUIWndLayer.ADDITION)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoPlayerAttributeBonus.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoPlayerAttributeBonus.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
            {
                return;
            }
            // Built only when the view loaded; every later use checks gird for null.
            gird = new GuiWndPlayeAttributeGird(wnd.gird);
            ALUGUICommon.combineBtnClick(wnd.closeBtn, _onClickCloseBtn);
            if (wnd.policyTog != null)
            {
                wnd.policyTog.onValueChanged.AddListener(_onPolicyTogValueChange);
            }
            if (wnd.MilitaryTog != null)
            {
                wnd.MilitaryTog.onValueChanged.AddListener(_onMilitaryTogValueChange);
            }
            for (int i = 0; wnd.togTeamList != null && i < wnd.togTeamList.Count; i++)
            {
                // Copy into a local so each lambda captures its own number; capturing i would give
                // every toggle the final loop value. Example: the third toggle reports team 3.
                int _t_teamId = i + 1;
                if (wnd.togTeamList[i] != null)
                {
                    wnd.togTeamList[i].onValueChanged.AddListener((bool _isOn) => _onTeamTogValueChange(_isOn, _t_teamId));
                }
            }
        }

        /// <summary>
        /// 每次打开从内政页签开始
        /// </summary>
        protected override void _onShowWnd()
        {
            isIterior = true;
            teamId = 1;
            // Turning the toggle on fires its change callback, which refreshes; if it is already
            // on, no change fires, so the else branch refreshes directly.
            if (wnd.policyTog != null && !wnd.policyTog.isOn)
            {
                // 开关打开时的回调刷新列表
                wnd.policyTog.isOn = true;
            }
            else
            {
                RefreshList();
            }
        }

        protected override void _onHideWnd()
        {
            if (gird != null)
            {
                gird.hideWnd();
            }
        }

        protected override void _onReset()
        {
            if (gird != null)
            {
                gird.resetWnd();
            }
        }

        protected override void _onDiscard()
        {
            if (gird != null)
            {
                gird.discard();
            }
            gird = null;
        }

        void RefreshList()
        {
            // 队伍只在军事页签下可选
            ALUGUICommon.setGameObjEnable(wnd.goToggle, !isIterior);
            if (gird != null)
            {
                gird.showWnd();
                // The interior tab always passes team 0. Example: the military tab with the second
                // team gives (false, 2).
                gird.RefreshListData(isIterior, isIterior ? 0 : teamId);
            }
        }

        void _onPolicyTogValueChange(bool _isOn)
        {
            // Turning a toggle off is ignored, so a tab switch refreshes once, from the toggle
            // turned on.
            if (_isOn)
            {
                isIterior = true;
                RefreshList();
            }
        }

        void _onMilitaryTogValueChange(bool _isOn)
        {
            if (_isOn)
            {
                isIterior = false;
                RefreshList();
            }
        }

        void _onTeamTogValueChange(bool _isOn, int _teamId)
        {
            if (_isOn)
            {
                teamId = _teamId;
                // On the interior tab the team is only remembered and used when the military tab
                // is selected.
                if (!isIterior)
                {
                    RefreshList();
                }
            }
        }

        void _onClickCloseBtn(GameObject go)
        {
            hideWnd();
        }
    }
}
