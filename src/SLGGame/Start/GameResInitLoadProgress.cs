namespace SLGGame
{
    /// <summary>
    /// 游戏资源初始化加载: 登录界面或开始前公告的界面加载完成时报告完成
    /// </summary>
    public static class GameResInitLoadProgress
    {
        /// <summary>
        /// 游戏资源初始化加载是否完成
        /// </summary>
        public static bool isDone { get; private set; }

        public static void GameResInitDone()
        {
            isDone = true;
        }
    }
}
