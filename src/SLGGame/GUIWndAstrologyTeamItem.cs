/*
 * Shows one astrology entry in a team setup list and keeps its selected marker in step with the
 * others. Initialize loads the entry's model by id and fills the icon, the name and a
 * "current/max" level. It also sets a team badge and grays the icon unless the entry is usable. A
 * click broadcasts UPDATE_TEAM_ASTROLOGYSELECT with the entry's id. Every shown entry listens for
 * that message and lights its marker when the id matches its own, so entries never reference each
 * other.
 */
using UnityEngine;
using GarvaFen;
using SLGGame;

namespace SLGGame
{
    public class GUIWndAstrologyTeamItem : _ATALBasicUISubWnd<GUIMonoAstrologyTeamItem>
    {
        private WCGGuiWndSprite _m_AstrologyIcon = null;
        /// <summary>
        /// Taken from the model's TypeRefData.Id, not from the argument. Clicks send this value and
        /// incoming messages are compared against it.
        /// </summary>
        private int _m_ModeID = 0;
        public GUIWndAstrologyTeamItem(GUIMonoAstrologyTeamItem _wnd) : base(_wnd) { }

        #region override
        protected override void _onWndInitDone()
        {
            // The sprite wrapper exists only after init, so Initialize must not run before
            // _onWndInitDone.
            _m_AstrologyIcon = new WCGGuiWndSprite(wnd.imgAstrologyIcon);                                    
            ALUGUICommon.combineBtnClick(wnd.btnAstrologyItem, BtnAstrologyItemOnClick);
        }

        protected override void _onShowWnd()
        {
            // Paired with the unregister in _onHideWnd, so hidden entries ignore selection
            // changes.
            SlgMsgSend.RegisterMsg(SlgMsgType.UPDATE_TEAM_ASTROLOGYSELECT, UpdateAstrologySelect);
        }

        protected override void _onHideWnd()
        {
            SlgMsgSend.UnregisterMsg(SlgMsgType.UPDATE_TEAM_ASTROLOGYSELECT, UpdateAstrologySelect);
        }
        private void UpdateAstrologySelect(object _objs)
        {
            // The payload must be a boxed int; any other type throws InvalidCastException when
            // unboxed.
            int _modeid = (int)_objs;
            ALUGUICommon.setGameObjEnable(wnd.goSelected, _modeid == _m_ModeID);
        }
        protected override void _onDiscard()
        {
            if (_m_AstrologyIcon != null)
            {
                _m_AstrologyIcon.discard();
                _m_AstrologyIcon = null;
            }           
        }

        protected override void _onReset()
        {
            if (_m_AstrologyIcon != null)
            {
                // Reset only drops the shown texture and keeps the wrapper for reuse; _onDiscard
                // releases the wrapper itself.
                _m_AstrologyIcon.discardShowTexture();
            }
        }
        #endregion
        private void BtnAstrologyItemOnClick(GameObject _go)
        {
            SlgMsgSend.SendMsg(SlgMsgType.UPDATE_TEAM_ASTROLOGYSELECT,_m_ModeID);
        }
        public void Initialize(int _ModeID)
        {
            var astrologyItemModel = Singleton<AstrologyModel>.instance.GetAstrologyItemModelBySciencId(_ModeID);
            _m_ModeID = astrologyItemModel.TypeRefData.Id;
            var ScienceIconModel = astrologyItemModel.GetIconModel();
            _m_AstrologyIcon.setTexture(ScienceIconModel.IconMainId, ScienceIconModel.IconSubId);          
            ALUGUICommon.setLabelTxt(wnd.txtAstrologyName,SLGLanguageSqlite.instance.GetLanguage(ScienceIconModel.Name));
            ALUGUICommon.setLabelTxt(wnd.txtAstrologyNum, StringUtil.StringBuild(ScienceIconModel.CurrentLevel, "/", ScienceIconModel.MaxLevel));

            // -1 means the id is not equipped on any team. Otherwise the badge shows the index
            // 1-based, e.g. index 0 displays "1".
            var teamindex = Singleton<BattleTeamMgr>.instance.GetSkillEquipTeam(_m_ModeID);
            ALUGUICommon.setGameObjEnable(wnd.goTeam, teamindex != -1);
            if (teamindex != -1)
            {
                ALUGUICommon.setLabelTxt(wnd.txtTeamIndex, teamindex + 1);
            }

            // The starting state is read from the select window's SelectID, because no message
            // arrives for a selection made before this entry was filled.
            ALUGUICommon.setGameObjEnable(wnd.goSelected, SLGBasicUIWnd<GUIWndAstrologySelect, GUIMonoAstrologySelect>.instance.SelectID==_m_ModeID);
            // The icon is in color only when unlocked and at level 1 or higher; an unlocked entry
            // at level 0 stays gray.
            if (ScienceIconModel.IsUnLock && ScienceIconModel.CurrentLevel > 0)
            {
                SLGGameCommonInfo.disgrayImage(wnd.imgAstrologyIcon);
            }
            else
            {
                SLGGameCommonInfo.grayImage(wnd.imgAstrologyIcon);
            }
        }

    }
}
