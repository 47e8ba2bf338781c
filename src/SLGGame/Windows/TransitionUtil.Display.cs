/*
 * Display lookups for heroes and soldiers. Soldier level is the researched level of the science
 * item that the soldier's table entry names. Hero quality maps to background and level background
 * textures in the general table, with green and any unlisted quality going to the green texture.
 */
using SLGGame.RefData;

namespace SLGGame
{
    /// <summary>
    /// 界面显示用：英雄品质对应的底图与等级底图、兵种当前等级
    /// </summary>
    public static partial class TransitionUtil
    {
        /// <summary>
        /// 兵种等级：该兵种等级科技的已研究等级，未研究为 0
        /// </summary>
        public static int GetSoliderTopLv(int _soliderId)
        {
            // The soldier's table entry names the science whose researched level is taken as the
            // soldier's level.
            SoliderDoc _t_doc = SoliderDocTable.SoliderDocsByKey(_soliderId);
            return Singleton<ScienceModel>.instance.GetScienceItemModelBySciencId(_t_doc.LevelScienceId).Level;
        }

        /// <summary>
        /// 英雄头像底图
        /// </summary>
        public static StructGuildFlag GetHeroBgTexture(EnumHeroQuality _quality)
        {
            General _t_general = GeneralTable.Instance;
            switch (_quality)
            {
                case EnumHeroQuality.blue: return _t_general.HeroBgBlue.Value;
                case EnumHeroQuality.purple: return _t_general.HeroBgPurple.Value;
                case EnumHeroQuality.orange: return _t_general.HeroBgOrange.Value;
                case EnumHeroQuality.red: return _t_general.HeroBgRed.Value;
                case EnumHeroQuality.gold: return _t_general.HeroBgGold.Value;
                default: return _t_general.HeroBgGreen.Value;
            }
        }

        /// <summary>
        /// 英雄等级底图
        /// </summary>
        public static StructGuildFlag GetHeroLvBgTexture(EnumHeroQuality _quality)
        {
            General _t_general = GeneralTable.Instance;
            switch (_quality)
            {
                case EnumHeroQuality.blue: return _t_general.HeroLvBgBlue.Value;
                case EnumHeroQuality.purple: return _t_general.HeroLvBgPurple.Value;
                case EnumHeroQuality.orange: return _t_general.HeroLvBgOrange.Value;
                case EnumHeroQuality.red: return _t_general.HeroLvBgRed.Value;
                case EnumHeroQuality.gold: return _t_general.HeroLvBgGold.Value;
                default: return _t_general.HeroLvBgGreen.Value;
            }
        }
    }
}
