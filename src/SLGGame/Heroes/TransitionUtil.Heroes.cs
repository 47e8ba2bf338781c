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
            return _actorId * 10000 + _c_ExhibitionSoundKind;
        }

        public static int GetViewHeroShoutSound(int _actorId, int _audioFirstId)
        {
            return _actorId * 10000 + _audioFirstId + _c_ViewShoutSoundKind;
        }
    }
}
