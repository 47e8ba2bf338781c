/*
 * One cell of the select grid. It wraps a backpack-item view plus army-type and team icons, fills
 * them according to the recycle type, and toggles a select mark when clicked. A click first asks
 * GUIWndSelect.IsCanSelect and shows a type-specific tip if refused. For hero rebirth it then
 * refuses heroes who are in a battle team. Only after both checks pass does it flip isSelect and
 * report the new state to the grid through _m_dClickItemDelegate. During redraws the grid sets the
 * mark directly with SetSelectItem.
 */
using System;
using GarvaFen;

namespace SLGGame
{
    public class GUIWndSelectItem : _ATALUGUIBasicGridItemWnd<GUIMonoSelectItem>
    {
        /// <summary>
        /// Set by SetItemData; the click handler reads it to choose the tip and decide on the team
        /// check.
        /// </summary>
        private RecycleType recycleType;

        private WCGGuiWndSprite _m_wSptStyle;

        private WCGGuiWndSprite _m_wSptTeam;

        /// <summary>
        /// Public so the grid can read ItemRewardData when it matches selections.
        /// </summary>
        public GUIWndBackpackItem wndItem;

        /// <summary>
        /// Assigned by GUIWndSelectGrid._createItemWnd; receives the item and its new selected
        /// state.
        /// </summary>
        public Action<ItemReward, bool> _m_dClickItemDelegate;

        /// <summary>
        /// Flipped on each accepted click and overwritten by SetSelectItem during grid refresh.
        /// </summary>
        private bool isSelect;
        public GUIWndSelectItem(GUIMonoSelectItem _wnd) : base(_wnd) { }

        protected override void _onWndInitDone()
        {
            if (null != wnd.monoItem)
            {
                wndItem = new GUIWndBackpackItem(wnd.monoItem);
            }
            if(null != wnd.imgStyle)
            {
                _m_wSptStyle = new WCGGuiWndSprite(wnd.imgStyle);
            }
            if (null != wnd.imgTeam)
            {
                _m_wSptTeam = new WCGGuiWndSprite(wnd.imgTeam);
            }
            // Clicks on btnSelect go to OnClickItemSelect.
            ALUGUICommon.combineBtnClick(wnd.btnSelect, OnClickItemSelect);
        }

        protected override void _onShowWnd()
        {

        }

        protected override void _onHideWnd()
        {

        }

        protected override void _onReset()
        {
            // Reset releases only the style texture; the team sprite and the item view are kept
            // until discard.
            if(null!= _m_wSptStyle)
            {
                _m_wSptStyle.discardTexture();
            }
        }

        protected override void _onDiscard()
        {
            if (_m_wSptStyle != null)
            {
                _m_wSptStyle.discard();
            }

            _m_wSptStyle = null;
            
            if(_m_wSptTeam!=null)
            {
                _m_wSptTeam.discard();
            }
            _m_wSptTeam = null;
            if (wndItem != null)
            {
                wndItem.discard();
            }
            wndItem = null;
        }

        private void OnClickItemSelect(UnityEngine.GameObject _go)
        {
            // The check uses the grid's current selection. It refuses a new pick once the cap is
            // reached, but still accepts clicks on items already picked so they can be unpicked.
            if (!GUIWndSelect.instance.IsCanSelect(wndItem.ItemRewardData))
            {
                switch (recycleType)
                {
                    case RecycleType.HeroDecomposition:
                        GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SelectFullTips1"));
                        break;
                    case RecycleType.HeroRebirth:
                        GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SelectFullTips2"));
                        break;
                    case RecycleType.EquipmentDecomposition:
                        GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("SelectFullTips3"));
                        break;
                }
                return;
            }

            //重生英雄检测英雄是否上阵
            if (recycleType == RecycleType.HeroRebirth)
            {
                int teamNum = BattleTeamMgr.instance.IsHeroInBattleTeam((int)wndItem.ItemRewardData.refId);
                // A result of -1 means the hero is in no team; any other value stops the toggle
                // with a tip.
                if (teamNum != -1)
                {
                    GUIWndTipMessage.instance.showTextInfo(SLGLanguageSqlite.instance.GetLanguage("HeroArrayTips"));
                    return;
                }
            }

            // Flipped before the delegate runs so the grid receives the state after the click.
            isSelect = !isSelect;
            if (null != _m_dClickItemDelegate)
            {
                _m_dClickItemDelegate(wndItem.ItemRewardData, isSelect);
            }
            // Only the mark changes here; the grid's click handler updates the counter text.
            ALUGUICommon.setGameObjEnable(wnd.goSelect, isSelect);
        }

        public void SetSelectItem(bool _isSelect)
        {
            isSelect = _isSelect;
            ALUGUICommon.setGameObjEnable(wnd.goSelect, _isSelect);
        }

        /// <summary>
        /// A null item leaves the cell unchanged. Otherwise Clear first hides the stars, level,
        /// team and select mark, so nothing from the previous item shows through.
        /// </summary>
        public void SetItemData(ItemReward _info, RecycleType _type)
        {
            if (_info == null)
            {
                return;
            }

            Clear();

            recycleType = _type;

            switch (recycleType)
            {
                case RecycleType.HeroDecomposition:

                    if (wndItem != null)
                    {
                        wndItem.SetItemData(_info, true, false, true);
                    }

                    // Hero decomposition takes the army type from the static actor table by refId,
                    // while hero rebirth reads it from the player's hero data.
                    var staticHero = RefData.ActorTable.ActorsByKey(_info.refId);
                    if (_m_wSptStyle != null)
                    {
                        _m_wSptStyle.setTexture(HeroModule.BizHero.GetArmyTypeSprite(staticHero.ArmyKindtype));
                        _m_wSptStyle.showWnd();
                    }
                    break;
                case RecycleType.HeroRebirth:

                    if (wndItem != null)
                    {
                        wndItem.SetItemData(_info, true, false, true);
                    }

                    var heroData = HeroModule.BizHero.GetDataHero(_info.refId);
                    // The label is the "Level1" text followed by the hero's level.
                    ALUGUICommon.setLabelTxt(wnd.txtLevel, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), heroData.Level));

                    if (_m_wSptStyle != null)
                    {
                        _m_wSptStyle.setTexture(HeroModule.BizHero.GetArmyTypeSprite(heroData.ArmyType));
                        _m_wSptStyle.showWnd();
                    }

                    if(_info.refId==1078)
                    {
                        UnityEngine.Debug.LogError("1078");

                    }

                    // -1 means the hero is not in a team, and the team icon stays hidden.
                    int teamNum = BattleTeamMgr.instance.IsHeroInBattleTeam((int)_info.refId);
                    ALUGUICommon.setGameObjEnable(wnd.goTeam, teamNum != -1);
                    if (_m_wSptTeam != null && teamNum != -1)
                    {
                        // The sub-id is the base SubId plus the team number; for example, base 10
                        // and team 2 give sub-id 12.
                        _m_wSptTeam.setTexture(RefData.GeneralTable.Instance.TeamIcon.Value.MainId, 
                            RefData.GeneralTable.Instance.TeamIcon.Value.SubId + teamNum);
                        _m_wSptTeam.showWnd();
                    }

                    // Stars with an index below StarLevel are shown; StarLevel 3 lights stars 0 to
                    // 2 and hides the rest.
                    for (int i = 0; i < wnd.goStars.Count; i++)
                    {
                        ALUGUICommon.setGameObjEnable(wnd.goStars[i], i < heroData.StarLevel);
                    }
                    break;
                // Equipment cells fill only the item view, so stars, level, team and style stay as
                // Clear left them.
                case RecycleType.EquipmentDecomposition:
                    if (wndItem != null)
                    {
                        wndItem.SetItemData(_info, true, true, true);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns off every decoration that SetItemData can turn on.
        /// </summary>
        private void Clear()
        {
            for (int i = 0; i < wnd.goStars.Count; i++)
            {
                ALUGUICommon.setGameObjDisable(wnd.goStars[i]);
            }
            ALUGUICommon.setLabelTxt(wnd.txtLevel, string.Empty);
            ALUGUICommon.setGameObjDisable(wnd.goTeam);
            ALUGUICommon.setGameObjDisable(wnd.goSelect);
            _m_wSptStyle.hideWnd();
            _m_wSptTeam.hideWnd();
        }
    }
}
