/*
 * Derives sound ids from actor ids by a fixed formula and maps a battle result to one of two fixed
 * interface sounds.
 */
namespace SLGGame
{
    /// <summary>
    /// 表数据id的换算
    /// 战斗音效: 角色的音效id = 角色id * 10000 + 音效种类; 英雄喊话按语言区分, 种类从该语言的语音起始id(GuildLanguageIndex.AudioFirstId)算起
    /// </summary>
    public static partial class TransitionUtil
    {
        /// <summary>
        /// 普通攻击的音效种类(英雄与士兵相同)
        /// </summary>
        private const int _c_NormalSoundKind = 1;
        /// <summary>
        /// 英雄技能的音效种类
        /// </summary>
        private const int _c_SkillSoundKind = 4;
        /// <summary>
        /// 英雄喊话在语言语音起始id之后的种类
        /// </summary>
        private const int _c_ShoutSoundKind = 1;

        /// <summary>
        /// 士兵的音效种类: 攻击, 受击, 死亡
        /// </summary>
        public static readonly int[] _soilderSoundID = { _c_NormalSoundKind, 2, 3 };

        /// <summary>
        /// 战斗结算界面的胜利与失败音效(界面音效)
        /// </summary>
        private const int _c_BattleVictorySound = 20130;
        private const int _c_BattleDefeatSound = 20131;

        public static int GetBattleResultSound(bool _isVictory)
        {
            return _isVictory ? _c_BattleVictorySound : _c_BattleDefeatSound;
        }

        public static int GetBattleHeroNormalSound(int _actorId)
        {
            // For example, actor 1001 gives 10010001 for the normal attack and 10010004 for the
            // skill. The product stays within int only while _actorId is below 214748.
            return _actorId * 10000 + _c_NormalSoundKind;
        }

        public static int GetBattleHeroSkillSound(int _actorId)
        {
            return _actorId * 10000 + _c_SkillSoundKind;
        }

        public static int GetBattleHeroShoutSound(int _actorId, int _audioFirstId)
        {
            // For example, actor 1001 with an audio start id of 100 gives 10010000 + 100 + 1 =
            // 10010101.
            return _actorId * 10000 + _audioFirstId + _c_ShoutSoundKind;
        }
    }
}
