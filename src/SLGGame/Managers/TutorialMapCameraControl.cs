/*
 * Sets the tutorial map camera's orthographic size to one of two fixed zoom levels, 4 for entering
 * battle and 8 for showing the map. Both methods do nothing while the base class has no camera.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 引导地图的镜头：平移、进入时的拉近与拉远、抖动
    /// </summary>
    public class TutorialMapCameraControl : MapCameraControl<TutorialMapCameraControl>
    {
        /// <summary>进入引导战斗时拉近到的正交大小</summary>
        private const float EnterSize = 4f;
        /// <summary>拉远后的正交大小</summary>
        private const float ExSize = 8f;

        /// <summary>
        /// 拉近（进入战斗）
        /// </summary>
        public void ScaleCameraEnter()
        {
            // A smaller orthographic size shows less of the map, which is the closer view.
            if (camera != null)
                camera.orthographicSize = EnterSize;
        }

        /// <summary>
        /// 拉远（展示地图）
        /// </summary>
        public void ScaleCameraEx()
        {
            if (camera != null)
                camera.orthographicSize = ExSize;
        }
    }
}
