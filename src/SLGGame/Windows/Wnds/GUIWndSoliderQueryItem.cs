/*
 * Fills one cell of the soldier query grid for a single army id: icon and localized name from the
 * actor table, a lock mark, the idle count usable by teams, and the number of this soldier wounded
 * in the hospital. Initialize does all the filling, and ArmyId lets the grid owner find which
 * soldier a cell shows.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 士兵查询的一格：一种士兵的头像、名字、兵营里空闲的数量、医院里受伤的数量，未解锁时显示锁定
    /// </summary>
    public class GUIWndSoliderQueryItem : _ATALUGUIBasicGridItemWnd<GUIMonoSoliderQueryItem>
    {
        /// <summary>
        /// Created only when the prefab has an icon image, so every use checks it for null.
        /// </summary>
        private WCGGuiWndSprite _m_wIcon;
        private int _m_iArmyId;

        public GUIWndSoliderQueryItem(GUIMonoSoliderQueryItem _wnd)
            : base(_wnd)
        {
        }

        public int ArmyId
        {
            get { return _m_iArmyId; }
        }

        protected override void _onWndInitDone()
        {
            if (null != wnd.imgIcon)
                _m_wIcon = new WCGGuiWndSprite(wnd.imgIcon);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
            // Only the loaded texture is released on reset, and the sprite wrapper is kept for
            // reuse.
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
        /// 显示士兵 _armyId
        /// </summary>
        public void Initialize(int _armyId)
        {
            _m_iArmyId = _armyId;
            Actor _t_actor = ActorTable.ActorsByKey(_armyId);
            SoliderDoc _t_doc = SoliderDocTable.SoliderDocsByKey(_armyId);

            if (null != _m_wIcon && _t_actor.Icon.HasValue)
                _m_wIcon.setTexture(_t_actor.Icon.Value.MainId, _t_actor.Icon.Value.SubId);
            ALUGUICommon.setLabelTxt(wnd.txtName, SLGLanguageSqlite.instance.GetLanguage(_t_actor.Name));

            // When locked, the lock mark is shown and the idle count is hidden.
            bool _t_lock = TransitionUtil.SoliderIsLock(_armyId);
            ALUGUICommon.setGameObjEnable(wnd.goLock, _t_lock);

            // The usable count comes from the soldier doc, not the actor, so both tables are
            // looked up by the same id.
            int _t_free = Singleton<BattleTeamMgr>.instance.GetCanUseArmy(_t_doc);
            ALUGUICommon.setGameObjEnable(wnd.goFree, !_t_lock);
            ALUGUICommon.setLabelTxt(wnd.txtFree, StringUtil.UintConversionWithoutK(_t_free));

            int _t_injured = _getInjured(_armyId);
            // The injured group appears only when at least one soldier of this kind is wounded.
            ALUGUICommon.setGameObjEnable(wnd.goInjured, _t_injured > 0);
            ALUGUICommon.setLabelTxt(wnd.txtInjured, StringUtil.UintConversionWithoutK(_t_injured));
        }

        /// <summary>
        /// 医院里这种士兵的伤兵数
        /// </summary>
        private static int _getInjured(int _armyId)
        {
            // The first building of the hospital type that is an ArmyBuildingModel is used;
            // without one the count is 0.
            ArmyBuildingModel _t_hospital = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Hospital) as ArmyBuildingModel;
            if (null == _t_hospital)
                return 0;
            ArmyBuildingModel.RecruitOrCureModel _t_model;
            // Soldier kinds with no entry in woundedDict count as 0 wounded.
            return _t_hospital.woundedDict.TryGetValue(_armyId, out _t_model) ? _t_model.soliderNum : 0;
        }
    }
}
