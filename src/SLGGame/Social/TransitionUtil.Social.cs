using SLGGame.RefData;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 公会旗帜的图标、排行榜前三名的名次图标、带公会缩写的玩家名
    /// </summary>
    public static partial class TransitionUtil
    {
        /// <summary>
        /// 旗帜字符串（"框主:框子;色主:色子;标主:标子"，';' 与 ':' 都是分隔）的第三段，设到图标上
        /// </summary>
        public static void SetGuildFlagIcon(string _guildFlagStr, WCGGuiWndSprite _icon)
        {
            if (null == _icon || string.IsNullOrEmpty(_guildFlagStr))
                return;
            string[] _t_parts = _guildFlagStr.Split(';', ':');
            int _t_mainId, _t_subId;
            if (_t_parts.Length < 6 || !int.TryParse(_t_parts[4], out _t_mainId) || !int.TryParse(_t_parts[5], out _t_subId))
            {
                Debug.LogError("公会旗帜图片传入字符串" + _guildFlagStr + "有误");
                return;
            }
            _icon.setTexture(_t_mainId, _t_subId);
        }

        /// <summary>
        /// 排行榜前三名的名次图标（公共配置 RankIcon1~3）；其余名次不改
        /// </summary>
        public static void SetLeaderBoardRankIcon(WCGGuiWndSprite _icon, int _rank)
        {
            if (null == _icon)
                return;
            General _t_g = GeneralTable.Instance;
            StructGuildFlag? _t_res;
            switch (_rank)
            {
                case 1: _t_res = _t_g.RankIcon1; break;
                case 2: _t_res = _t_g.RankIcon2; break;
                case 3: _t_res = _t_g.RankIcon3; break;
                default: return;
            }
            if (_t_res.HasValue)
                _icon.setTexture(_t_res.Value.MainId, _t_res.Value.SubId);
        }

        /// <summary>
        /// 数值带正负号（正数前加 "+"），小数照原样
        /// </summary>
        public static string GetVauleSignString(float _value)
        {
            return _value > 0 ? StringUtil.StringBuild("+", _value) : _value.ToString();
        }

        /// <summary>
        /// "[公会缩写] 玩家名"
        /// </summary>
        public static string GetPlayerNameWithGuildCode(PlayerBaseInfo _info)
        {
            return GetNameWithGuildCode(_info.guildCode, _info.name);
        }

        public static string GetPlayerNameWithGuildCode(LeaderBoardPlayerInfo _info)
        {
            return GetNameWithGuildCode(_info.guildCode, _info.name);
        }
    }
}
