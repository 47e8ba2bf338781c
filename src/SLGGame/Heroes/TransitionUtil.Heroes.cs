/*
 * Builds sound, equipment-upgrade and skill-level numbers from fixed formulas, and wraps
 * quality-coloured names in a rich-text size tag.
 */
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 英雄展示的音效id（与战斗音效同一换算: 角色id * 10000 + 音效种类，见 Battle/TransitionUtil.cs）
    /// 展示音效排在战斗的四种音效（攻击、受击、死亡、技能）之后；
    /// 界面里的英雄喊话按语言区分，排在该语言的战斗喊话之后
    /// </summary>
    public static partial class TransitionUtil
    {
        /// <summary>
        /// 英雄展示（点击展示中的英雄）的音效种类
        /// </summary>
        private const int _c_ExhibitionSoundKind = 5;
        /// <summary>
        /// 界面喊话在语言语音起始id之后的种类（战斗喊话之后）
        /// </summary>
        private const int _c_ViewShoutSoundKind = 2;

        public static int GetActorExhibitionSound(int _actorId)
        {
            // For example, actor 1001 gives 1001 * 10000 + 5 = 10010005.
            return _actorId * 10000 + _c_ExhibitionSoundKind;
        }

        public static int GetViewHeroShoutSound(int _actorId, int _audioFirstId)
        {
            // _audioFirstId is added on top of the actor base; actor 1001 with start id 100 gives
            // 10010102.
            return _actorId * 10000 + _audioFirstId + _c_ViewShoutSoundKind;
        }

        /// <summary>
        /// 英雄技能（统帅技能）能到的最高等级：技能等级 = 星级 + 1（见 HeroModule.BizHero.GetPassiveEffectDic），
        /// 取英雄配置中最高的星级
        /// </summary>
        public static int GetMaxHeroSkillLv(int _heroId)
        {
            // For example, a highest star level of 5 gives a skill level of 6.
            return GetMaxHeroStarLv(_heroId) + 1;
        }

        /// <summary>
        /// 装备强化配置 id：品质 * 1000 + 强化等级
        /// </summary>
        public static int GetEquipUpID(EnumQuality _quality, int _level)
        {
            // For example, quality value 3 and level 12 give 3012. Ids stay distinct only while
            // the level is below 1000.
            return (int)_quality * 1000 + _level;
        }

        /// <summary>
        /// 英雄品质颜色的名字；_fontSize 大于 0 时再带字号（小于等于 0 用文字框自己的字号）
        /// </summary>
        public static string GetQualityString(int _actorId, string _str, int _fontSize)
        {
            return _withFontSize(GetQualityString(_actorId, _str), _fontSize);
        }

        /// <summary>
        /// 道具品质颜色的名字；_fontSize 同上
        /// </summary>
        public static string GetQualityString(EnumQuality _quality, string _str, int _fontSize)
        {
            return _withFontSize(GetQualityString(_quality, _str), _fontSize);
        }

        private static string _withFontSize(string _str, int _fontSize)
        {
            if (_fontSize <= 0)
                return _str;
            // For example, size 24 wraps the coloured name as <size=24>…</size> rich text.
            return StringUtil.StringBuild("<size=", _fontSize, ">", _str, "</size>");
        }
    }
}
