/*
 * Formats counts with K, M and B suffixes and picks quality frame textures. The three public
 * formatters share _convert and differ only in the smallest unit allowed and whether a suffix may
 * drop digits. The frame getters map a quality to textures held in the general table.
 */
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 界面显示用：数量的单位缩写、英雄与兵种品质边框
    /// </summary>
    public static partial class StringUtil
    {
        /// <summary>
        /// Largest unit first, so the first unit not above the value wins; the two arrays pair by
        /// index.
        /// </summary>
        private static readonly long[] _g_unitValues = { 1000000000L, 1000000L, 1000L };
        private static readonly string[] _g_unitNames = { "B", "M", "K" };

        /// <summary>
        /// 千以上缩写为K/M/B，保留一位小数（舍去）：12345 为 12.3K，2000000 为 2M
        /// </summary>
        public static string UintConversion(long _value)
        {
            return _convert(_value, 1000L, false);
        }

        /// <summary>
        /// 不用K：百万以下显示完整数字，百万以上缩写为M/B
        /// </summary>
        public static string UintConversionWithoutK(long _value)
        {
            return _convert(_value, 1000000L, false);
        }

        /// <summary>
        /// 只在缩写不丢失数值时缩写：1500 为 1.5K，1234 仍为 1234
        /// </summary>
        public static string UintConversionReal(long _value)
        {
            return _convert(_value, 1000L, true);
        }

        private static string _convert(long _value, long _minUnit, bool _exactOnly)
        {
            // Works on the magnitude and adds the minus sign back at the end, so -12345 gives
            // -12.3K.
            long _t_abs = _value < 0 ? -_value : _value;
            for (int i = 0; i < _g_unitValues.Length; i++)
            {
                long _t_unit = _g_unitValues[i];
                // Units below _minUnit are skipped: in UintConversionWithoutK, 999999 finds no
                // unit and prints in full.
                if (_t_unit < _minUnit || _t_abs < _t_unit)
                    continue;
                // Tenths of the unit, truncated: 12345 * 10 / 1000 = 123, shown as 12.3K.
                long _t_tenths = _t_abs * 10 / _t_unit;
                // Exact mode rejects a unit that would drop digits and tries the next smaller one:
                // 1234000 fails M (12 tenths) but fits K, giving 1234K.
                if (_exactOnly && _t_tenths * _t_unit != _t_abs * 10)
                    continue;
                // A zero tenths digit is dropped: 2000000 gives 20 tenths, printed as 2M rather
                // than 2.0M.
                string _t_num = (_t_tenths % 10 == 0) ? (_t_tenths / 10).ToString() : (_t_tenths / 10) + "." + (_t_tenths % 10);
                return StringBuild(_value < 0 ? "-" : string.Empty, _t_num, _g_unitNames[i]);
            }
            // No unit fitted, so the value prints as it is with no suffix.
            return _value.ToString();
        }

        /// <summary>
        /// 英雄头像边框
        /// </summary>
        public static StructGuildFlag GetHeroFrameTexture(EnumHeroQuality _quality)
        {
            General _t_general = GeneralTable.Instance;
            switch (_quality)
            {
                case EnumHeroQuality.blue: return _t_general.HeroFrameBlue.Value;
                case EnumHeroQuality.purple: return _t_general.HeroFramePurple.Value;
                case EnumHeroQuality.orange: return _t_general.HeroFrameOrange.Value;
                case EnumHeroQuality.red: return _t_general.HeroFrameRed.Value;
                case EnumHeroQuality.gold: return _t_general.HeroFrameGold.Value;
                // Green, and any quality not listed, falls back to the green frame.
                default: return _t_general.HeroFrameGreen.Value;
            }
        }

        /// <summary>
        /// 兵种头像边框（与RefIcon.SetSoliderQuality相同的品质框）
        /// </summary>
        public static StructGuildFlag GetArmyFrameTexture(EnumHeroQuality _quality)
        {
            General _t_general = GeneralTable.Instance;
            switch (_quality)
            {
                // Army frames come from the general table's item frames, not its hero frames.
                case EnumHeroQuality.blue: return _t_general.ItemFrameBlue.Value;
                case EnumHeroQuality.purple: return _t_general.ItemFramePurple.Value;
                case EnumHeroQuality.orange: return _t_general.ItemFrameOrange.Value;
                case EnumHeroQuality.red: return _t_general.ItemFrameRed.Value;
                case EnumHeroQuality.gold: return _t_general.ItemFrameGold.Value;
                default: return _t_general.ItemFrameGreen.Value;
            }
        }
    }
}
