namespace SLGGame
{
    /// <summary>
    /// 在资源点（金矿）采集的一名玩家：玩家、队伍、头像，已采集量、可采集的上限与每秒的采集量
    /// </summary>
    public class ResPlayerInfo
    {
        public long uid;
        public string name;
        /// <summary>队伍序号（从 0 起）</summary>
        public int team;
        /// <summary>头像 id</summary>
        public int icon;
        /// <summary>已采集量</summary>
        public int collectRes;
        /// <summary>可采集的上限</summary>
        public int collectLimit;
        /// <summary>每秒的采集量</summary>
        public int collectSpeed;
    }
}
