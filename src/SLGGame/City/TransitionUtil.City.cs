/*
 * Turns a bonus id and its source kind into a number, a display value and a name. _getScienceBuff
 * picks the row from the passive skill, building buff or player buff table according to the plus
 * type, and GetScienceTypeValue scales percent rows. The name and text helpers each call it again,
 * so GetScienceDesc reads the same row twice. An unknown plus type gives an empty name and a
 * default ScienceTypeValue.
 */
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 科技、称号、缘分等加成（EnumSciencePlusType 指向的被动技能、建筑 buff、玩家 buff 表）的数值与文字
    /// </summary>
    public static partial class TransitionUtil
    {
        /// <summary>
        /// 加成的数值：百分比类型按万分比换成小数（1500 为 0.15），数值类型为原值
        /// </summary>
        public static ScienceTypeValue GetScienceTypeValue(int _id, EnumSciencePlusType _plusType)
        {
            ScienceTypeValue _t_value = new ScienceTypeValue();
            EnumBuffValueType _t_type;
            int _t_raw;
            EnumPassiveEffectType _t_effect;
            // On failure SetData is skipped, and the value keeps the state it had when it was
            // constructed.
            if (_getScienceBuff(_id, _plusType, out _t_type, out _t_raw, out _t_effect))
                _t_value.SetData(_t_type, _t_type == EnumBuffValueType.Percent ? _t_raw / 10000f : _t_raw);
            return _t_value;
        }

        /// <summary>
        /// 加成数值的文字：百分比类型按当前文化的百分数格式（如 "15.00 %"），数值类型如 "120"
        /// </summary>
        public static string GetScienceDescValue(int _id, EnumSciencePlusType _plusType)
        {
            ScienceTypeValue _t_value = GetScienceTypeValue(_id, _plusType);
            if (_t_value.type == EnumBuffValueType.Percent)
                return _t_value.value.ToString("P");
            // Value rows started as int, so the cast back to int restores the whole number without
            // any decimal point.
            return ((int)_t_value.value).ToString();
        }

        /// <summary>
        /// 加成效果的名字（被动效果类型的语言）
        /// </summary>
        public static string GetScienceName(int _id, EnumSciencePlusType _plusType)
        {
            EnumBuffValueType _t_type;
            int _t_raw;
            EnumPassiveEffectType _t_effect;
            if (!_getScienceBuff(_id, _plusType, out _t_type, out _t_raw, out _t_effect))
                return string.Empty;
            // The language key is the enum member's name. An int with no named member becomes its
            // digits instead.
            return SLGLanguageSqlite.instance.GetLanguage(_t_effect.ToString());
        }

        /// <summary>
        /// 加成的完整描述："效果名+数值"
        /// </summary>
        public static string GetScienceDesc(int _id, EnumSciencePlusType _plusType)
        {
            // Gives text such as "name+15.00 %", with the exact form depending on the culture's
            // percent format.
            return StringUtil.StringBuild(GetScienceName(_id, _plusType), "+", GetScienceDescValue(_id, _plusType));
        }

        /// <summary>
        /// 在属性条上显示一项加成：左边效果名，右边带正号的数值
        /// </summary>
        public static void SetScienceAttrbute(GUIWndAttribute _attr, int _id, EnumSciencePlusType _plusType)
        {
            if (_attr == null)
                return;
            // Unlike GetScienceDesc, the name and the signed value go to separate sides of the
            // attribute bar.
            _attr.SetDesc(GetScienceName(_id, _plusType), StringUtil.StringBuild("+", GetScienceDescValue(_id, _plusType)));
        }

        /// <summary>
        /// 按加成类型取表中的一行：数值类型、原始数值与被动效果类型；类型不认识为 false
        /// </summary>
        private static bool _getScienceBuff(int _id, EnumSciencePlusType _plusType, out EnumBuffValueType _type, out int _value, out EnumPassiveEffectType _effect)
        {
            // All three out parameters must be set on every path, which is why the fallback after
            // the switch assigns neutral values.
            switch (_plusType)
            {
                case EnumSciencePlusType.PassiveSkill:
                    PassiveSkillDoc _t_passive = PassiveSkillDocTable.PassiveSkillDocsByKey(_id);
                    _type = _t_passive.BuffValueType;
                    _value = _t_passive.Value;
                    // Passive skill rows store the effect as an int, which is cast here; building
                    // and player buff rows already carry the enum.
                    _effect = (EnumPassiveEffectType)_t_passive.SkillType;
                    return true;
                case EnumSciencePlusType.BuildingBuff:
                    BuildingBuffDoc _t_building = BuildingBuffDocTable.BuildingBuffDocsByKey(_id);
                    _type = _t_building.BuffValueType;
                    _value = _t_building.BuffValue;
                    _effect = _t_building.BuffType;
                    return true;
                case EnumSciencePlusType.PlayerBuff:
                    PlayerBuffDoc _t_player = PlayerBuffDocTable.PlayerBuffDocsByKey(_id);
                    _type = _t_player.BuffValueType;
                    _value = _t_player.BuffValue;
                    _effect = _t_player.BuffType;
                    return true;
            }
            _type = EnumBuffValueType.None;
            _value = 0;
            _effect = (EnumPassiveEffectType)0;
            return false;
        }
    }
}
