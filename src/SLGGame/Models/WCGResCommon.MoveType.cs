/*
 * Joins the bit values that follow a condition name into one flag mask, so several move types can
 * be given in one entry.
 */
using System;
using System.Globalization;

namespace SLGGame
{
    public static partial class WCGResCommon
    {
        /// <summary>
        /// 读取移动方式位值：_strs[_nameIdx]为条件名，其后各项为移动方式位值(十进制或0x十六进制)，
        /// 按位或合并，example: move_type:1 、 move_type:0x01:0x08
        /// 没有位值或位值无法读取时抛出异常
        /// </summary>
        public static int readMoveTypeBitValue(string[] _strs, int _nameIdx)
        {
            // At least one value must follow the name; for example ["move_type","0x01","0x08"]
            // with _nameIdx 0 gives 1 | 8 = 9.
            if (null == _strs || _strs.Length <= _nameIdx + 1)
                throw new FormatException("移动方式缺少位值");

            int _t_value = 0;
            for (int i = _nameIdx + 1; i < _strs.Length; i++)
            {
                string _t_str = _strs[i].Trim();
                // The prefix is matched without regard to case and then removed, because HexNumber
                // parsing does not accept "0x". Text that is not a number throws FormatException,
                // and a value too large throws OverflowException.
                if (_t_str.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                    _t_value |= int.Parse(_t_str.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                else
                    _t_value |= int.Parse(_t_str, CultureInfo.InvariantCulture);
            }
            return _t_value;
        }
    }
}
