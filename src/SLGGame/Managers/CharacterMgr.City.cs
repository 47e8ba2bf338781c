/*
 * Tells whether the castle has reached _level, treating a city without a castle as level 0, and
 * when it has not and _pop is set, shows a tip that includes the required level.
 */
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 玩家角色信息：与城内建筑相关的判断
    /// </summary>
    public partial class CharacterMgr
    {
        /// <summary>
        /// 州府（城堡）等级是否达到 _level；未达到且 _pop 时提示
        /// </summary>
        public bool CheckConsumeCastleLevel(int _level, bool _pop)
        {
            BaseBuildingModel _t_castle = Singleton<CityBuildModel>.instance.GetBuildingInfoByBuildingType(EnumBuildingType.Castle);
            // With no castle every _level above 0 fails, for example _level 1 gives 0 < 1 and
            // returns false.
            int _t_level = _t_castle == null ? 0 : _t_castle.Level;
            if (_t_level >= _level)
                return true;
            if (_pop)
            {
                SLGBasicUIWnd<GUIWndTipMessage, GUIMonoTipMessage>.instance.showTextInfo(
                    SLGLanguageSqlite.instance.getLanguage("CastleLevelLimit", _level));
            }
            return false;
        }
    }
}
