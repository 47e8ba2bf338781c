/*
 * Fills one row of the player attribute list from a skill summary record. SetItemInfo picks the
 * title or the attribute layout and translates the record's name. For attribute rows it asks
 * MainCityModel for the summed value of the record's passive effect type, and GetValueStr formats
 * that value by the record's value type. SetBgColor is called separately with the row index to
 * stripe the list.
 */
using GarvaFen;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 玩家属性一览的一行：分组标题，或一项属性的名字与数值（玩家该被动效果的合计加成）
    /// </summary>
    public class GUIWndPlayerAttributeItem : _ATALUGUIBasicGridItemWnd<GUIMonoPlayerAttributeItem>
    {
        public GUIWndPlayerAttributeItem(GUIMonoPlayerAttributeItem _wnd) : base(_wnd)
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

        /// <summary>
        /// 标题行只显示标题；属性行显示名字与数值。队伍（_teamId）的额外加成在客户端没有数据，加成栏不显示
        /// </summary>
        public void SetItemInfo(SkillSummaryDoc _refData, bool _isTitle, int _teamId, bool _isIterior)
        {
            // A row whose view is missing is left untouched.
            if (null == wnd)
            {
                return;
            }
            ALUGUICommon.setGameObjEnable(wnd.titleGo, _isTitle);
            ALUGUICommon.setGameObjEnable(wnd.attributeGo, !_isTitle);
            // The bonus column is switched off on every call, for title and attribute rows alike,
            // so a reused row never keeps it.
            ALUGUICommon.setGameObjEnable(wnd.txtAddTitle, false);
            ALUGUICommon.setGameObjEnable(wnd.txtAddValue, false);
            string _t_name = SLGLanguageSqlite.instance.getLanguage(_refData.Name);
            if (_isTitle)
            {
                ALUGUICommon.setLabelTxt(wnd.titleTxt, _t_name);
                return;
            }
            ALUGUICommon.setLabelTxt(wnd.contextTxt, _t_name);
            // Records typed Value are queried as fixed amounts and every other type as a
            // percentage; GetValueStr uses the same split for display.
            BuffValueType _t_valueType = _refData.BuffValueType == EnumBuffValueType.Value ? BuffValueType.FixedValue : BuffValueType.Percent;
            float _t_value = Singleton<MainCityModel>.instance.GetValueByPassiveEffectType(_refData.PassiveEffectType, _t_valueType);
            ALUGUICommon.setLabelTxt(wnd.valueTxt, GetValueStr(_refData.BuffValueType, _t_value));
        }

        /// <summary>
        /// 数值：固定值原样显示；百分比（0.1 为 10%）显示为两位小数的百分数
        /// </summary>
        public string GetValueStr(EnumBuffValueType _type, float _value)
        {
            if (_type == EnumBuffValueType.Value)
            {
                return _value.ToString();
            }
            // Example: 0.125 becomes 12.5, which is formatted as "12.50" and gives "12.50%".
            return StringUtil.StringBuild((_value * 100f).ToString("f2"), "%");
        }

        /// <summary>
        /// 行背景按行号交替
        /// </summary>
        public void SetBgColor(int _index)
        {
            // Even indexes show goBg1 and odd ones goBg2, so index 3 shows goBg2. A negative odd
            // index also gets goBg2, because its remainder is -1.
            ALUGUICommon.setGameObjEnable(wnd.goBg1, _index % 2 == 0);
            ALUGUICommon.setGameObjEnable(wnd.goBg2, _index % 2 != 0);
        }
    }
}
