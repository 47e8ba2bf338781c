/*
 * Holds the single current game stage. Changing it stores the new stage first and then tells the
 * previous stage to quit.
 */
namespace GarvaFen
{
    /// <summary>
    /// 游戏关卡核心，记录当前关卡
    /// </summary>
    public class ALGameStageCore
    {
        private static ALGameStageCore _g_instance = new ALGameStageCore();

        public static ALGameStageCore instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ALGameStageCore();
                }
                return _g_instance;
            }
        }

        private _AALBasicGameStage _m_gsCurGameStage;

        protected ALGameStageCore()
        {
            _m_gsCurGameStage = null;
        }

        /// <summary>
        /// 当前关卡
        /// </summary>
        public _AALBasicGameStage curGameStage
        {
            get { return _m_gsCurGameStage; }
        }

        /// <summary>
        /// 切换关卡：退出当前关卡后进入新关卡
        /// </summary>
        internal void _chgGameStage(_AALBasicGameStage _newStage)
        {
            _AALBasicGameStage _t_oldStage = _m_gsCurGameStage;
            // The new stage is stored before the old one quits, so code run by _quitStage already
            // sees the new stage as current. Passing the current stage again changes nothing, and
            // passing null quits the old stage and leaves none.
            _m_gsCurGameStage = _newStage;
            if (null != _t_oldStage && _t_oldStage != _newStage)
                _t_oldStage._quitStage();
        }
    }
}
