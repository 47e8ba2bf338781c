/*
 * Fills the effect panel of the astrology research window from one AstrologyItemModel. The heading
 * key is picked from the level, and the two texts come from the SkillLevel row keyed by the
 * AstrologyDoc id for the shown level. The lifecycle hooks are empty because InitWin does all the
 * work and keeps no state between calls.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 占星术的效果描述：效果标题（未学为下级效果、学习中为当前效果、满级为满级效果），
    /// 占星术技能在该等级的施放效果（Desc）与成长效果（GrowthDesc），参数取该等级的 DescArgs。
    /// 占星术没有战力配置，战力一栏不显示。
    /// </summary>
    public class GUIWndAstrologyResearchDesc : _ATALBasicUISubWnd<GUIMonoAstrologyResearchDesc>
    {
        public GUIWndAstrologyResearchDesc(GUIMonoAstrologyResearchDesc _wnd) : base(_wnd)
        {
        }

        protected override void _onWndInitDone()
        {
        }

        protected override void _onShowWnd()
        {
        }

        protected override void _onHideWnd()
        {
        }

        protected override void _onReset()
        {
        }

        protected override void _onDiscard()
        {
        }

        public void InitWin(AstrologyItemModel _model)
        {
            if (null == wnd || null == _model)
                return;

            // Example with SkillLvMax 5: level 0 gives LowerEffect and reads the level-1 doc,
            // level 3 gives CurrentEffect, and level 5 or above gives Full_scale_effect.
            int _t_maxLv = _model.TypeRefData.SkillLvMax;
            // 未学时显示 1 级的效果
            int _t_level = _model.Level > 0 ? _model.Level : 1;
            string _t_title;
            if (_model.Level == 0)
                _t_title = "LowerEffect";
            else if (_model.Level >= _t_maxLv)
                _t_title = "Full_scale_effect";
            else
                _t_title = "CurrentEffect";
            ALUGUICommon.setLabelTxt(wnd.contentTxt, SLGLanguageSqlite.instance.getLanguage(_t_title));
            ALUGUICommon.setGameObjEnable(wnd.strengthGo, false);

            AstrologyDoc _t_doc = AstrologyModel.GetAstrologyDoc(_model.PassiveType, _t_level);
            // An AstrologyDoc without a SkillLevel row clears both texts, so text from a previous
            // call is not left behind.
            if (!SkillLevelTable.ContainsKey(_t_doc.Id))
            {
                ALUGUICommon.setLabelTxt(wnd.initiativeDescTxt, string.Empty);
                ALUGUICommon.setLabelTxt(wnd.passiveDescTxt, string.Empty);
                return;
            }
            SkillLevel _t_skill = SkillLevelTable.SkillLevelsByKey(_t_doc.Id);
            // One argument array built from DescArgs feeds both Desc and GrowthDesc, so both texts
            // fill their placeholders from the same values.
            object[] _t_args = new object[_t_skill.DescArgsLength];
            for (int i = 0; i < _t_skill.DescArgsLength; i++)
                _t_args[i] = _t_skill.DescArgs(i);
            // An empty key shows nothing instead of going through the language lookup.
            ALUGUICommon.setLabelTxt(wnd.initiativeDescTxt, string.IsNullOrEmpty(_t_skill.Desc) ? string.Empty : SLGLanguageSqlite.instance.getLanguage(_t_skill.Desc, _t_args));
            ALUGUICommon.setLabelTxt(wnd.passiveDescTxt, string.IsNullOrEmpty(_t_skill.GrowthDesc) ? string.Empty : SLGLanguageSqlite.instance.getLanguage(_t_skill.GrowthDesc, _t_args));
        }
    }
}
