namespace GarvaFen
{
    /// <summary>
    /// 引擎场景信息
    /// </summary>
    public class ALSceneInfo
    {
        /// <summary>
        /// 场景名称
        /// </summary>
        public string sceneName;

        public ALSceneInfo(string _sceneName)
        {
            sceneName = _sceneName;
        }
    }
}
