/*
 * Displays one skill slot: an astrology type id and a level become an icon and a
 * "Level1"-formatted name label. Type 0 hides the icon and leaves the label as it is. The sprite
 * wrapper is created at init, its texture is released on reset, and the wrapper is discarded on
 * discard.
 */
using GarvaFen;
using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    public class GUIWndTeamSkillItem : _ATALBasicUISubWnd<GUIMonoTeamSkillItem>
    {

        private WCGGuiWndSprite _m_SkillIcon;

        public GUIWndTeamSkillItem(GUIMonoTeamSkillItem _wnd) : base(_wnd)
        {

        }

        protected override void _onWndInitDone()
        {
            _m_SkillIcon = new WCGGuiWndSprite(wnd.imgSkillIcon);
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onDiscard()
        {
            if (_m_SkillIcon != null)
            {
                _m_SkillIcon.discard();
            }
            _m_SkillIcon = null;
        }

        protected override void _onReset()
        {
            if (_m_SkillIcon != null)
            {
                _m_SkillIcon.discardTexture();
            }
        }

        public void InitSkill(int _skillType, int _skillLvl)
        {
            ALUGUICommon.setGameObjEnable(wnd.imgSkillIcon, _skillType != 0);
            if (_skillType != 0)
            {
                var doc = AstrologyTypeDocTable.AstrologyTypeDocsByKey(_skillType);
                // Uses the first icon entry of the astrology doc. This needs _onWndInitDone to
                // have created _m_SkillIcon.
                _m_SkillIcon.setTexture(doc.AstrologyIcon(0).Value.MainId, doc.AstrologyIcon(0).Value.SubId);
                // Builds the label from the localized "Level1" template, the skill level, and the
                // localized skill name.
                ALUGUICommon.setLabelTxt(wnd.txtSkillName, StringUtil.StringBuild(SLGLanguageSqlite.instance.GetLanguage("Level1"), _skillLvl, SLGLanguageSqlite.instance.GetLanguage(doc.AstrologyName)));
            }
        }
    }
}
