/*
 * A list row for one building. setItemInfo stores the building model, fills the icon, name, level
 * and selection mark, then calls update. update picks the running activity and its countdown from
 * the building type and redraws it, so the owner can call it again each second to keep the timer
 * moving. A click passes the stored model to clickCallback.
 */
using System;
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 建筑管理列表的一行：建筑图标、名字、等级，正在进行的事（招募、治疗、研究、升级）与其倒计时，选中标记
    /// </summary>
    public class GuiWndSoliderManageItem : _ATALUGUIBasicGridItemWnd<GuiMonoSoliderManageItem>
    {
        /// <summary>
        /// Receives the row's building on click; cleared in _onDiscard so a discarded row keeps no
        /// handler alive.
        /// </summary>
        public Action<BaseBuildingModel> clickCallback;
        private WCGGuiWndSprite _m_wIcon;
        /// <summary>
        /// Set only by setItemInfo; while it is null, update and the click handler do nothing.
        /// </summary>
        private BaseBuildingModel _m_info;

        public GuiWndSoliderManageItem(GuiMonoSoliderManageItem _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null == wnd)
                return;
            // The sprite wrapper is made once per row; _onReset only drops its texture, so the row
            // can be reused by another setItemInfo call.
            _m_wIcon = new WCGGuiWndSprite(wnd.buildingIcon);
            ALUGUICommon.combineBtnClick(wnd.itemBtn, _onClickItemBtn);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            if (null != _m_wIcon)
                _m_wIcon.discardTexture();
        }

        protected override void _onDiscard()
        {
            // Discard releases the wrapper itself, unlike reset.
            if (null != _m_wIcon)
                _m_wIcon.discard();
            _m_wIcon = null;
            _m_info = null;
            clickCallback = null;
        }

        public void setItemInfo(BaseBuildingModel _info, bool _select)
        {
            // With no view or no model the row keeps whatever it showed before.
            if (null == wnd || null == _info)
                return;
            _m_info = _info;
            RefIcon.SetIcon(_m_wIcon, _info.GetIcon());
            ALUGUICommon.setLabelTxt(wnd.buildingName, SLGLanguageSqlite.instance.GetLanguage(_info.RefData.BuildingName));
            ALUGUICommon.setLabelTxt(wnd.level, SLGLanguageSqlite.instance.getLanguage("Level", _info.Level));
            ALUGUICommon.setGameObjEnable(wnd.itemSelect, _select);
            // Draw the activity at once so a reused row never shows the previous building's timer.
            update();
        }

        /// <summary>
        /// 正在进行的事与剩余时间；空闲时不显示时间
        /// </summary>
        public void update()
        {
            if (null == wnd || null == _m_info)
                return;
            // These defaults mean idle: an empty description, and a time of 0 hides the timer
            // block.
            string _t_des = string.Empty;
            float _t_time = 0f;
            float _t_progress = 0f;
            // Only the listed building types show an activity; every other type stays idle.
            switch (_m_info.RefData.BuildingType)
            {
                case EnumBuildingType.Barracks:
                case EnumBuildingType.MagicBarracks:
                    {
                        // A model that is not an ArmyBuildingModel gives null here and the row
                        // shows idle.
                        ArmyBuildingModel _t_army = _m_info as ArmyBuildingModel;
                        if (null != _t_army && null != _t_army.recruiting)
                        {
                            // Unit name, a space, then the count, for example name plus " 50" for
                            // fifty recruits.
                            _t_des = StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage(_t_army.recruiting.actorRefData.Name), " ", _t_army.recruiting.soliderNum);
                            _t_time = _t_army.ManageTime;
                            _t_progress = _t_army.GetManageProgress();
                        }
                    }
                    break;
                case EnumBuildingType.Hospital:
                    {
                        ArmyBuildingModel _t_army = _m_info as ArmyBuildingModel;
                        // The hospital shows a timer only while its state is Cure; wounded
                        // soldiers waiting alone leave it idle.
                        if (null != _t_army && _t_army.BuildingState == ArmyBuildingState.Cure)
                        {
                            _t_des = SLGLanguageSqlite.instance.getLanguage("Treatmenting2", _t_army.GetCureingAllNum());
                            _t_time = _t_army.ManageTime;
                            _t_progress = _t_army.GetManageProgress();
                        }
                    }
                    break;
                case EnumBuildingType.Institute:
                    // Institute, Ordnance and PetSchool read the head of a global queue, not this
                    // building; only entry 0 is shown.
                    if (Singleton<ScienceModel>.instance.upgradeQueue.Count > 0)
                    {
                        ScienceItemModel _t_science = Singleton<ScienceModel>.instance.upgradeQueue[0];
                        _t_des = SLGLanguageSqlite.instance.GetLanguage(_t_science.TypeRefData.ScienceName);
                        _t_time = _t_science.UpgradeTime;
                        _t_progress = _t_science.GetUpgradeProgress();
                    }
                    break;
                case EnumBuildingType.Ordnance:
                    if (Singleton<ApparatusModel>.instance.upgradeQueue.Count > 0)
                    {
                        ApparatusItemModel _t_apparatus = Singleton<ApparatusModel>.instance.upgradeQueue[0];
                        _t_des = SLGLanguageSqlite.instance.GetLanguage(_t_apparatus.RefData.Appname);
                        _t_time = _t_apparatus.UpgradeTime;
                        _t_progress = _t_apparatus.GetUpgradeProgress();
                    }
                    break;
                case EnumBuildingType.PetSchool:
                    if (Singleton<AstrologyModel>.instance.upgradeQueue.Count > 0)
                    {
                        // PetSchool fills time and progress but leaves the description empty.
                        AstrologyItemModel _t_astrology = Singleton<AstrologyModel>.instance.upgradeQueue[0];
                        _t_time = _t_astrology.UpgradeTime;
                        _t_progress = _t_astrology.GetUpgradeProgress();
                    }
                    break;
            }
            ALUGUICommon.setLabelTxt(wnd.buildingStateDes, _t_des);
            // Timer block is visible only for a positive time.
            ALUGUICommon.setGameObjEnable(wnd.timeGo, _t_time > 0f);
            if (_t_time > 0f)
            {
                // The cast drops the fraction: 59.8 seconds is shown as 59.
                ALUGUICommon.setLabelTxt(wnd.timeTxt, TimeUtil.ConvertSecondsToStringByActivity((int)_t_time, false));
                if (null != wnd.timePorgress)
                    wnd.timePorgress.value = _t_progress;
            }
        }

        private void _onClickItemBtn(GameObject _go)
        {
            // Clicks before setItemInfo, or after discard, are ignored.
            if (null != clickCallback && null != _m_info)
                clickCallback(_m_info);
        }
    }
}
