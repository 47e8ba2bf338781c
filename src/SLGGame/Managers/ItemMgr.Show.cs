/*
 * Display helpers for ItemMgr: have/need count strings wrapped in red markup when short, and
 * quality-based frame, background and fragment images read from the General table's shared
 * configuration. Each image getter maps purple, orange, red and gold to their own entries, and
 * every other quality uses the white entry.
 */
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 道具的显示：按品质取框、底与碎片图（公共配置），数量文字（不够时标红）
    /// </summary>
    public partial class ItemMgr
    {
        /// <summary>
        /// 现有与需要的数量：_showHave 时为 "现有/需要"，否则只有需要的数量；不够时整段标红
        /// </summary>
        public string GetBasicNeedCount(int _have, int _need, bool _showHave = true)
        {
            // With have 3 and need 5 this builds "3/5", or just "5" when _showHave is false.
            string _t_str = _showHave ? StringUtil.StringBuild(_have, "/", _need) : _need.ToString();
            // Red only when strictly short, so have equal to need stays plain.
            return _have < _need ? StringUtil.StringBuild(DmConstant.DmColorStringRed, _t_str, DmConstant.DmColorEnd) : _t_str;
        }

        /// <summary>
        /// 背包里某道具的数量与需要的数量："现有/需要"
        /// </summary>
        public string GetStringItemCount(int _itemId, int _need)
        {
            // Reads the current backpack count, so the text reflects the moment it is built.
            return GetBasicNeedCount(GetItemCount(_itemId), _need);
        }

        /// <summary>
        /// 需要的数量，背包里的不够时标红
        /// </summary>
        public string GetStringNeedItemCount(int _itemId, int _need)
        {
            // Shows only the needed amount, but the color still depends on the backpack count.
            return GetBasicNeedCount(GetItemCount(_itemId), _need, false);
        }

        public StructGuildFlag GetItemFrameTexture(EnumQuality _quality)
        {
            // Any quality not listed below, including white, falls to the white frame.
            General _t_g = GeneralTable.Instance;
            switch (_quality)
            {
                case EnumQuality.purple: return _t_g.ItemFramePurple.Value;
                case EnumQuality.orange: return _t_g.ItemFrameOrange.Value;
                case EnumQuality.red: return _t_g.ItemFrameRed.Value;
                case EnumQuality.gold: return _t_g.ItemFrameGold.Value;
                default: return _t_g.ItemFrameWhite.Value;
            }
        }

        public StructGuildFlag GetItemBgTexture(EnumQuality _quality)
        {
            // Backgrounds follow the same four-way mapping with white as the fallback.
            General _t_g = GeneralTable.Instance;
            switch (_quality)
            {
                case EnumQuality.purple: return _t_g.ItemBgPurple.Value;
                case EnumQuality.orange: return _t_g.ItemBgOrange.Value;
                case EnumQuality.red: return _t_g.ItemBgRed.Value;
                case EnumQuality.gold: return _t_g.ItemBgGold.Value;
                default: return _t_g.ItemBgWhite.Value;
            }
        }

        public StructGuildFlag GetItemFragmentTexture(EnumQuality _quality)
        {
            // Fragment images use the same mapping, falling back to white.
            General _t_g = GeneralTable.Instance;
            switch (_quality)
            {
                case EnumQuality.purple: return _t_g.ItemFragmentPurple.Value;
                case EnumQuality.orange: return _t_g.ItemFragmentOrange.Value;
                case EnumQuality.red: return _t_g.ItemFragmentRed.Value;
                case EnumQuality.gold: return _t_g.ItemFragmentGold.Value;
                default: return _t_g.ItemFragmentWhite.Value;
            }
        }

        /// <summary>英雄卡的框</summary>
        public StructGuildFlag GetHeroFrameTexture(EnumQuality _quality)
        {
            // Hero card frames come from the Hero-prefixed entries, not the Item ones.
            General _t_g = GeneralTable.Instance;
            switch (_quality)
            {
                case EnumQuality.purple: return _t_g.HeroFramePurple.Value;
                case EnumQuality.orange: return _t_g.HeroFrameOrange.Value;
                case EnumQuality.red: return _t_g.HeroFrameRed.Value;
                case EnumQuality.gold: return _t_g.HeroFrameGold.Value;
                default: return _t_g.HeroFrameWhite.Value;
            }
        }

        /// <summary>英雄卡的底</summary>
        public StructGuildFlag GetCardBgTexture(EnumQuality _quality)
        {
            // Card backgrounds likewise read the HeroBg entries, white for unlisted qualities.
            General _t_g = GeneralTable.Instance;
            switch (_quality)
            {
                case EnumQuality.purple: return _t_g.HeroBgPurple.Value;
                case EnumQuality.orange: return _t_g.HeroBgOrange.Value;
                case EnumQuality.red: return _t_g.HeroBgRed.Value;
                case EnumQuality.gold: return _t_g.HeroBgGold.Value;
                default: return _t_g.HeroBgWhite.Value;
            }
        }
    }
}
