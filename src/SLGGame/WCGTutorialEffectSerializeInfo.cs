/*
 * Serializable record pairing a tutorial effect type with its raw parameter string, which is
 * parsed lazily into an effect info object. readEffectList builds a list of these records from one
 * ';'-separated string.
 */
using System;
using System.Collections.Generic;

namespace SLGGame
{
    [Serializable]
    public class WCGTutorialEffectSerializeInfo
    {
        public SLGTutorialEffectType effect_type;
        public string effect_info_str;

        /// <summary>
        /// This cache is not serialized. The first effectInfo read parses the string, and later
        /// reads return the stored object.
        /// </summary>
        [NonSerialized]
        private bool _m_bHasInit = false;
        [NonSerialized]
        private _AWCGTutorialEffectInfo _m_eiEffectInfo = null;
        public _AWCGTutorialEffectInfo effectInfo
        {
            get
            {
                if (!_m_bHasInit)
                {
                    _m_bHasInit = true;
                    _m_eiEffectInfo = _AWCGTutorialEffectInfo.readEffectInfo(effect_type, effect_info_str);
                    // A null result from readEffectInfo raises a KeyNotFoundException carrying the
                    // type and the raw string.
                    if (null == _m_eiEffectInfo)
                    {
                        throw new KeyNotFoundException("效果没有读取成功: " + effect_type + ":" + effect_info_str);
                    }
                }
                return _m_eiEffectInfo;
            }
        }

        /// <summary>
        /// 读取一个效果指引
        /// SLGTutorialEffectType:_AWCGTutorialEffectInfo.readEffectInfo(type,value);
        /// 不是效果,格式SLGTutorialEffectType
        /// 是效果,格式SLGTutorialEffectType:内容
        /// 内容的格式 参数1|参数2|...|参数n
        /// 以|分割的内容交由对应的effect的方法解析
        /// </summary>
        public static List<WCGTutorialEffectSerializeInfo> readEffectList(string _str)
        {
            if (null == _str || string.Empty == _str) return null;
            List<WCGTutorialEffectSerializeInfo> listTutorialEffect = new List<WCGTutorialEffectSerializeInfo>();
            string[] tmpEffectStrs = _str.Split(new char[] { ';' });
            for (int i = 0; i < tmpEffectStrs.Length; ++i)
            {
                // Each entry is split at its first ':' only, so the parameter part may itself
                // contain ':'. For example, "MOVE_FOCUS:1|2" gives type MOVE_FOCUS and info "1|2",
                // while "TUTORIAL_DONE" gives null info.
                string[] tmp_str_spl = tmpEffectStrs[i].Split(new char[] { ':' }, 2);
                if (tmp_str_spl.Length < 1) continue;
                WCGTutorialEffectSerializeInfo tutorial_info = new WCGTutorialEffectSerializeInfo();
                // Type names parse case-insensitively, and an unknown name makes Enum.Parse throw.
                tutorial_info.effect_type = (SLGTutorialEffectType)Enum.Parse(typeof(SLGTutorialEffectType), tmp_str_spl[0], true);
                tutorial_info.effect_info_str = (2 == tmp_str_spl.Length) ? tmp_str_spl[1] : null;
                listTutorialEffect.Add(tutorial_info);
            }
            return listTutorialEffect;
        }
    }
}
