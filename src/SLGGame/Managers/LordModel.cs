namespace SLGGame
{
    /// <summary>
    /// 领主天赋：战略（军事）与内政两棵天赋树的可用点数
    /// </summary>
    public class LordModel : Singleton<LordModel>
    {
        /// <summary>战略天赋点（RusePoint）</summary>
        public int MilitaryNum { get; set; }
        /// <summary>内政天赋点（TalentPoint）</summary>
        public int IteriorNum { get; set; }
    }
}
