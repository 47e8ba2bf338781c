/*
 * Holds a reference to the current scene's info. setSceneInfoObj replaces it with whatever is
 * passed, null included, and curSceneInfo reads it back.
 */
namespace GarvaFen
{
    /// <summary>
    /// 引擎场景管理器，记录当前加载完成的引擎场景
    /// </summary>
    public class ALSceneMgr
    {
        /// <summary>
        /// One shared instance is created eagerly. The protected constructor keeps other classes
        /// from making another.
        /// </summary>
        private static ALSceneMgr _g_instance = new ALSceneMgr();

        public static ALSceneMgr instance
        {
            get
            {
                if (null == _g_instance)
                {
                    _g_instance = new ALSceneMgr();
                }
                return _g_instance;
            }
        }

        private ALSceneInfo _m_siCurSceneInfo;

        protected ALSceneMgr()
        {
            _m_siCurSceneInfo = null;
        }

        /// <summary>
        /// 当前场景信息
        /// </summary>
        public ALSceneInfo curSceneInfo
        {
            get { return _m_siCurSceneInfo; }
        }

        /// <summary>
        /// 设置当前场景信息
        /// </summary>
        public void setSceneInfoObj(ALSceneInfo _sceneInfo)
        {
            _m_siCurSceneInfo = _sceneInfo;
        }
    }
}
