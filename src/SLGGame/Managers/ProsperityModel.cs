namespace SLGGame
{
    /// <summary>
    /// 州府繁荣度（城堡的行为数据带来）
    /// </summary>
    public class ProsperityModel : Singleton<ProsperityModel>
    {
        public int CurrentProsperity { get; set; }
        public int MaxProsperity { get; set; }
        /// <summary>繁荣度恢复的剩余秒数</summary>
        public long ReversionTime { get; set; }
    }
}
