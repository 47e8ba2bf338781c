/*
 * Draws the siege-equipment slot in a team's detail view. InitInfo serves the player's own team:
 * with no Ordnance building the slot is locked, and otherwise it shows the team's equipment from
 * ApparatusModel or an add button on editable views. InitInfoGarrison serves a garrison, whose
 * equipment comes straight from the config table by kind and level, and never shows lock or add.
 * Both paths share _showApparatus for the name, level and icon.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 队伍详情里的武备位：没有武备工坊时锁定；队伍带着武备时显示武备的名字、等级与图标，没带时（可编辑的界面）显示添加
    /// </summary>
    public class GUIWndTeamDetailSiegeItem : _ATALBasicUISubWnd<GUIMonoTeamDetailSiegeItem>
    {
        /// <summary>
        /// Bound to the prefab's hero-icon image, which here holds the equipment actor's icon.
        /// </summary>
        private WCGGuiWndSprite _m_wIcon;

        public GUIWndTeamDetailSiegeItem(GUIMonoTeamDetailSiegeItem _wnd)
            : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgHeroIcon)
                _m_wIcon = new WCGGuiWndSprite(wnd.imgHeroIcon);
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
            if (null != _m_wIcon)
                _m_wIcon.discard();
            _m_wIcon = null;
        }

        /// <summary>
        /// 自己的队伍：_ordnanceType 为队伍带的武备种类（EnumAppType 的值，0 为没带）
        /// </summary>
        public void InitInfo(int _ordnanceType, int _teamId)
        {
            // The slot counts as locked whenever the city has no Ordnance building.
            bool _t_lock = null == Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Ordnance);
            ALUGUICommon.setGameObjEnable(wnd.goSelectFrame, false);
            ALUGUICommon.setGameObjEnable(wnd.btnLock, _t_lock);

            // A kind of 0 means nothing is carried, and the model lookup is skipped.
            ApparatusItemModel _t_model = _ordnanceType == 0 ? null : ApparatusModel.instance.GetApparatusByType(_ordnanceType);
            // Add is offered only when unlocked, nothing is carried and the view allows editing.
            // For example, a locked slot on an editable view still shows no add button.
            ALUGUICommon.setGameObjEnable(wnd.btnAdd, !_t_lock && null == _t_model && wnd.isCanEdit);
            // Locked or empty slots hide the info group and leave the icon, name and level unset.
            if (_t_lock || null == _t_model)
            {
                ALUGUICommon.setGameObjEnable(wnd.goHeroInfo, false);
                return;
            }
            _showApparatus(_t_model.RefData);
        }

        /// <summary>
        /// 驻守的队伍：武备种类与等级（配置 id 为 种类 * 100 + 等级），0 为没带
        /// </summary>
        public void InitInfoGarrison(int _ordnanceType, int _ordnanceLevel)
        {
            ALUGUICommon.setGameObjEnable(wnd.goSelectFrame, false);
            ALUGUICommon.setGameObjEnable(wnd.btnLock, false);
            ALUGUICommon.setGameObjEnable(wnd.btnAdd, false);
            if (_ordnanceType == 0)
            {
                ALUGUICommon.setGameObjEnable(wnd.goHeroInfo, false);
                return;
            }
            // The config key combines kind and level. For example, kind 3 at level 5 reads entry
            // 305.
            _showApparatus(ArmyApparatusTable.ArmyApparatussByKey(_ordnanceType * 100 + _ordnanceLevel));
        }

        private void _showApparatus(ArmyApparatus _ref)
        {
            ALUGUICommon.setGameObjEnable(wnd.goHeroInfo, true);
            ALUGUICommon.setLabelTxt(wnd.txtHeroName, SLGLanguageSqlite.instance.GetLanguage(_ref.Appname));
            ALUGUICommon.setLabelTxt(wnd.txtHeroLevel, _ref.AppLv);
            // The icon comes from the actor the equipment config points to, not from the equipment
            // entry.
            Actor _t_actor = ActorTable.ActorsByKey(_ref.ActorId);
            if (null != _m_wIcon && _t_actor.Icon.HasValue)
                _m_wIcon.setTexture(_t_actor.Icon.Value.MainId, _t_actor.Icon.Value.SubId);
        }
    }
}
