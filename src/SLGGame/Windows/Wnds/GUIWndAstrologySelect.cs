/*
 * OpenWnd records the team and slot, seeds SelectID with the slot's current entry, shows the
 * window, fills the list and refreshes. While the window is shown, the selection handler replaces
 * SelectID and refreshes, so the equip and discharge buttons always follow the pair (current,
 * selected). Equip and discharge send team requests to BattleTeamMgr and pass hideWnd as the
 * callback.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 队伍将令选择：队伍第 1 或第 2 个将令位现在的将令，全部将令的列表；选中一个后穿上，或卸下现在的
    /// 列表项点击时发出 UPDATE_TEAM_ASTROLOGYSELECT（将令 id），这里记为 SelectID
    /// </summary>
    public class GUIWndAstrologySelect : SLGBasicUIWnd<GUIWndAstrologySelect, GUIMonoAstrologySelect>
    {
        private GUIWndTeamAstrologyGrid _m_wGrid;
        private GUIWndAstrologyTeamItem _m_wShowItem;
        private GUIWndAstrologyTeamItem _m_wEquipItem;
        /// <summary>
        /// OpenWnd sets the team and slot, and every refresh rereads the slot from BattleTeamMgr
        /// through them.
        /// </summary>
        private int _m_iTeamId;
        private int _m_iSlot;

        /// <summary>选中的将令 id（0 为没选）</summary>
        public int SelectID { get; private set; }

        public GUIWndAstrologySelect()
            : base(EALUIWndLayer.NORMAL)
        {
        }

        protected override string _monoAssetPath
        {
            get { return GUIMonoAstrologySelect.assetPath; }
        }

        protected override string _monoObjName
        {
            get { return GUIMonoAstrologySelect.objName; }
        }

        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        protected override void _onWndInitDone()
        {
            // Each wrapper is built only when its view exists, which is why later code checks them
            // for null.
            if (null != wnd.teamAstrologyGrid)
                _m_wGrid = new GUIWndTeamAstrologyGrid(wnd.teamAstrologyGrid);
            if (null != wnd.showAstrologyItem)
                _m_wShowItem = new GUIWndAstrologyTeamItem(wnd.showAstrologyItem);
            if (null != wnd.equipAstrologyItem)
                _m_wEquipItem = new GUIWndAstrologyTeamItem(wnd.equipAstrologyItem);
            ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);
            ALUGUICommon.combineBtnClick(wnd.btnEquip, _onClickEquip);
            ALUGUICommon.combineBtnClick(wnd.btnDischarge, _onClickDischarge);
        }

        protected override void _onShowWnd()
        {
            // Registered on show, so selection messages are handled only while the window is
            // visible.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_ASTROLOGYSELECT, _onSelect);
            if (null != _m_wGrid)
                _m_wGrid.showWnd();
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_ASTROLOGYSELECT, _onSelect);
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
            if (null != _m_wGrid)
                _m_wGrid.discard();
            _m_wGrid = null;
            if (null != _m_wShowItem)
                _m_wShowItem.discard();
            _m_wShowItem = null;
            if (null != _m_wEquipItem)
                _m_wEquipItem.discard();
            _m_wEquipItem = null;
        }

        /// <summary>
        /// 为队伍 _teamId 的第 _slot 个（1 或 2）将令位选将令
        /// </summary>
        public void OpenWnd(int _teamId, int _slot)
        {
            _m_iTeamId = _teamId;
            _m_iSlot = _slot;
            // Opening starts with the current entry selected, so discharge is offered if the slot
            // holds an entry, and equip is not.
            SelectID = _getCurrent();
            showWnd();
            if (null != _m_wGrid)
                _m_wGrid.InitializeList();
            _refresh();
        }

        private int _getCurrent()
        {
            BattleTeamInfo _t_team = Singleton<BattleTeamMgr>.instance.GetBattleTeamInfo(_m_iTeamId);
            if (null == _t_team)
                return 0;
            // Any slot other than 2 reads WarSkillArrange1, and a missing team gives 0, meaning
            // empty.
            return _m_iSlot == 2 ? _t_team.WarSkillArrange2 : _t_team.WarSkillArrange1;
        }

        private void _refresh()
        {
            // Reads the slot again so the panel matches the team as BattleTeamMgr stores it.
            int _t_current = _getCurrent();
            // With nothing equipped, the current block is hidden and the show item is not
            // initialised.
            ALUGUICommon.setGameObjEnable(wnd.goCurrent, _t_current != 0);
            if (_t_current != 0 && null != _m_wShowItem)
            {
                _m_wShowItem.showWnd();
                _m_wShowItem.Initialize(_t_current);
            }
            ALUGUICommon.setLabelTxt(wnd.txtCurrentDes, _t_current != 0 ? _getDesc(_t_current) : string.Empty);

            if (SelectID != 0 && null != _m_wEquipItem)
            {
                _m_wEquipItem.showWnd();
                _m_wEquipItem.Initialize(SelectID);
            }
            else if (null != _m_wEquipItem)
            {
                _m_wEquipItem.hideWnd();
            }
            ALUGUICommon.setLabelTxt(wnd.txtSelectedDes, SelectID != 0 ? _getDesc(SelectID) : string.Empty);

            //穿上：选中的是学会了的、不是现在的将令；卸下：现在有将令
            AstrologyItemModel _t_model = SelectID != 0 ? Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(SelectID) : null;
            // For example, with current 12: selecting 12 offers discharge only, selecting a
            // learned 15 offers equip only, and selecting an unlearned entry (level 0) offers
            // neither.
            ALUGUICommon.setGameObjEnable(wnd.btnEquip, null != _t_model && _t_model.Level > 0 && SelectID != _t_current);
            ALUGUICommon.setGameObjEnable(wnd.btnDischarge, _t_current != 0 && SelectID == _t_current);
            //去学习的界面（星相台研究）还没有，先不显示
            ALUGUICommon.setGameObjEnable(wnd.btnStudy, false);
        }

        /// <summary>
        /// 将令当前等级的效果描述（技能等级配置与将令等级配置同 id）
        /// </summary>
        private static string _getDesc(int _passiveType)
        {
            AstrologyItemModel _t_model = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(_passiveType);
            // The entry's ref id doubles as the SkillLevel key; an id without a SkillLevel row
            // yields empty text.
            int _t_id = _t_model.RefData.Id;
            if (!SkillLevelTable.ContainsKey(_t_id))
                return string.Empty;
            SkillLevel _t_level = SkillLevelTable.SkillLevelsByKey(_t_id);
            // Copies the DescArgs values in order as the format arguments for the GrowthDesc
            // language entry.
            object[] _t_args = new object[_t_level.DescArgsLength];
            for (int i = 0; i < _t_level.DescArgsLength; i++)
                _t_args[i] = _t_level.DescArgs(i);
            return SLGLanguageSqlite.instance.getLanguage(_t_level.GrowthDesc, _t_args);
        }

        private void _onSelect(object _obj)
        {
            // The message payload must be a boxed int; any other type throws on the cast.
            SelectID = (int)_obj;
            _refresh();
        }

        private void _onClickEquip(GameObject _go)
        {
            // With nothing selected, the click does nothing.
            if (SelectID == 0)
                return;
            // hideWnd is handed to BattleTeamMgr as the callback, so closing is left to the
            // request.
            Singleton<BattleTeamMgr>.instance.RequestTeamPutOnSkill(_m_iTeamId, _m_iSlot, SelectID, hideWnd);
        }

        private void _onClickDischarge(GameObject _go)
        {
            // Discharge sends only the team and slot; the selection plays no part.
            Singleton<BattleTeamMgr>.instance.RequestTeamPutDownSkill(_m_iTeamId, _m_iSlot, hideWnd);
        }

        private void _onClickClose(GameObject _go)
        {
            hideWnd();
        }
    }
}
