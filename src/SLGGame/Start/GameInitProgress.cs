/*
 * Three progress trackers feed the login stage's launch progress display. Each remembers the
 * highest value so far and drops smaller updates, while equal values still pass and refresh the
 * text. Game init progress also stops updating for good after GameInitDone and has no reset. The
 * main-stage and resource-unpack trackers can be reset to 0 to start a new run.
 */
namespace SLGGame
{
    /// <summary>
    /// 启动进度: 显示在登陆关卡的加载界面; 进度只增不减, GameInitDone后不再显示
    /// </summary>
    public static class GameInitProgress
    {
        private static float _g_fProgress;
        private static bool _g_bDone;

        public static void SetProgress(float _progress, string _progressStr, string _tipKey)
        {
            // For example, after 0.6 a call with 0.4 is ignored, and after GameInitDone even 1.0
            // is ignored.
            if (_g_bDone || _progress < _g_fProgress)
                return;
            _g_fProgress = _progress;
            WCGPStageLogin.instance.setLaunchGameProcess(_progress, _progressStr, _tipKey);
        }

        /// <summary>
        /// 启动完成
        /// </summary>
        public static void GameInitDone()
        {
            _g_bDone = true;
        }
    }

    /// <summary>
    /// 进入主关卡的进度
    /// </summary>
    public static class EnterMainStageProgress
    {
        private static float _g_fProgress;

        public static void ResetProgress()
        {
            // Without a reset, a second entry would ignore every value below where the first one
            // stopped, such as everything under 1.0.
            _g_fProgress = 0;
        }

        public static void SetProgress(float _progress, string _progressStr, string _tipKey)
        {
            if (_progress < _g_fProgress)
                return;
            _g_fProgress = _progress;
            WCGPStageLogin.instance.setLaunchGameProcess(_progress, _progressStr, _tipKey);
        }
    }

    /// <summary>
    /// 随包资源解压的进度
    /// </summary>
    public static class GameLocalResExpandProgress
    {
        private static float _g_fProgress;

        public static void ResetProgress()
        {
            _g_fProgress = 0;
        }

        public static void SetProgress(float _progress)
        {
            // The short form sends an empty progress text and an empty tip key.
            SetProgress(_progress, string.Empty, string.Empty);
        }

        public static void SetProgress(float _progress, string _progressStr, string _tipKey)
        {
            if (_progress < _g_fProgress)
                return;
            _g_fProgress = _progress;
            WCGPStageLogin.instance.setLaunchGameProcess(_progress, _progressStr, _tipKey);
        }
    }
}
