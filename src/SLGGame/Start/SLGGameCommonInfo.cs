/*
 * Singleton access to the game's common settings asset. It supplies the object name, asset path
 * and resource module that its base uses to load the asset. It also offers helpers that swap an
 * Image to the asset's gray material and back. Graying is skipped while the asset is not loaded.
 */
using GarvaFen;
using UnityEngine.UI;

namespace SLGGame
{
    /// <summary>
    /// 游戏公共信息(主场景, 摄像机设置, 公共资源列表, 置灰材质...), 从游戏资源的设置中加载
    /// </summary>
    public class SLGGameCommonInfo : _ATALBasicSingleRefObj<SLGSOGameCommonInfo>
    {
        private static SLGGameCommonInfo _g_instance = new SLGGameCommonInfo();
        public static SLGGameCommonInfo instance
        {
            get { return _g_instance; }
        }

        protected SLGGameCommonInfo()
        {
        }

        protected override string _objName
        {
            get { return SLGSOGameCommonInfo.objName; }
        }

        protected override string _resPath
        {
            get { return SLGSOGameCommonInfo.assetPath; }
        }

        protected override ALResourceCore _resCore
        {
            get { return SLGGameResModule.instance; }
        }

        /// <summary>
        /// 图片置灰: 使用公共信息中的置灰材质
        /// </summary>
        public static void grayImage(Image _image)
        {
            if (null == _image || null == instance.obj)
                return;
            _image.material = instance.obj.guiGrayMat;
        }

        /// <summary>
        /// 取消置灰: 恢复默认材质
        /// </summary>
        public static void disgrayImage(Image _image)
        {
            if (null == _image)
                return;
            // A null material makes the Image use its default material, so any custom material set
            // earlier is dropped too.
            _image.material = null;
        }
    }
}
