/*
 * Stores the main city's summed passive-effect bonuses, split into a percent dictionary and a
 * fixed dictionary keyed by effect type, together with the city's fire state.
 * SetPassiveEffectInfos rebuilds both dictionaries from the server list. The getters read them and
 * give 0 for missing types, and GetPassiveEffectValueFormula applies both bonuses to a base value.
 * Fire and its end time are plain values set by separate calls.
 */
using System;
using System.Collections.Generic;
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 主城：各被动效果（科技、占星、军衔、道具等加成的合计，由服务器下发）与城内火灾
    /// </summary>
    public class MainCityModel : Singleton<MainCityModel>
    {
        /// <summary>按被动效果类型：百分比加成（0.1 为 10%）</summary>
        private Dictionary<int, float> _m_dPercent = new Dictionary<int, float>();
        /// <summary>按被动效果类型：固定值加成</summary>
        private Dictionary<int, float> _m_dFixed = new Dictionary<int, float>();

        /// <summary>主城着火中</summary>
        public bool Fire { get; private set; }
        /// <summary>火灾结束的时间（服务器时间）</summary>
        public DateTime FireEndTime { get; private set; }

        /// <summary>
        /// 服务器下发的全部被动效果（整体替换）
        /// </summary>
        public void SetPassiveEffectInfos(List<GC2GS.GC2GS_PassiveEffectInfo> _infos)
        {
            _m_dPercent.Clear();
            _m_dFixed.Clear();
            for (int i = 0; i < _infos.Count; i++)
            {
                // Any value type other than Percent is filed as fixed. Several entries with the
                // same effect type and value type add up: for example, 0.1 and 0.05 percent give
                // 0.15.
                Dictionary<int, float> _t_dic = _infos[i].getValueType() == (int)BuffValueType.Percent ? _m_dPercent : _m_dFixed;
                float _t_value;
                // TryGetValue leaves 0 when the type is new, so the first entry starts from 0.
                _t_dic.TryGetValue(_infos[i].getEffectType(), out _t_value);
                _t_dic[_infos[i].getEffectType()] = _t_value + _infos[i].getValue();
            }
        }

        public float GetValueByPassiveEffectType(EnumPassiveEffectType _type, BuffValueType _valueType)
        {
            float _t_value;
            (_valueType == BuffValueType.Percent ? _m_dPercent : _m_dFixed).TryGetValue((int)_type, out _t_value);
            return _t_value;
        }

        public bool ExistBuffByPassiveEffectType(EnumPassiveEffectType _type)
        {
            // True when either dictionary has the type, even if the summed value is 0.
            return _m_dPercent.ContainsKey((int)_type) || _m_dFixed.ContainsKey((int)_type);
        }

        /// <summary>
        /// 加成后的值：速度类效果缩短时间（_value / (1 + 百分比)），其余为 _value * (1 + 百分比) + 固定值
        /// </summary>
        public float GetPassiveEffectValueFormula(EnumPassiveEffectType _type, float _value)
        {
            float _t_percent = GetValueByPassiveEffectType(_type, BuffValueType.Percent);
            float _t_fixed = GetValueByPassiveEffectType(_type, BuffValueType.FixedValue);
            switch (_type)
            {
                // Speed effects divide: a base of 100 seconds with 0.25 percent becomes 100 / 1.25
                // = 80. The fixed part is not used for these.
                case EnumPassiveEffectType.BulidSpeed:
                case EnumPassiveEffectType.HospitalCureSoliderSpeedPercentPlus:
                    return _value / (1f + _t_percent);
                default:
                    // For example, a base of 100 with 0.1 percent and 5 fixed gives 100 * 1.1 + 5
                    // = 115.
                    return _value * (1f + _t_percent) + _t_fixed;
            }
        }

        /// <summary>
        /// 资源建筑产量对应的被动效果（配置中没有资源产量加成时为 None，产量不变）
        /// </summary>
        public EnumPassiveEffectType GetResourcesEnumPassiveEffectType(EnumBuildingType _type)
        {
            return EnumPassiveEffectType.None;
        }

        public void SetFire(bool _fire)
        {
            Fire = _fire;
        }

        public void SetFireEndTime(DateTime _endTime)
        {
            FireEndTime = _endTime;
        }
    }
}
