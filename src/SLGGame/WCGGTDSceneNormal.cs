/*
 * Main engine scene bound to the game resource module, with a helper that reads the main scene
 * index from the common game info.
 */
using GarvaFen;

namespace SLGGame
{
    /// <summary>
    /// 游戏资源中的引擎场景(主场景: 主城与大地图的根节点)
    /// </summary>
    public class WCGGTDSceneNormal : _ATWCGBasicTDScene<WCGGTDSceneNormal>
    {
        protected override ALResourceCore _resourceCore
        {
            get { return SLGGameResModule.instance; }
        }

        /// <summary>
        /// 游戏公共信息中的主场景
        /// </summary>
        public static WCGGSceneIndex mainSceneIndex
        {
            get
            {
                SLGGSceneIndex _t_index = SLGGameCommonInfo.instance.obj.mainSceneIndex;
                // A new index is built on each read by copying the main and sub ids.
                return new WCGGSceneIndex { mainId = _t_index.mainId, subId = _t_index.subId };
            }
        }
    }
}
