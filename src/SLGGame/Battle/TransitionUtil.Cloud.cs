/*
 * Shows or hides one shared cloud effect at the camera focus. _g_bCloudSfxShow records the latest
 * request and _g_cloudSfxObj holds the live effect. The asynchronous load callback checks both, so
 * a load that finishes after a hide, or after another load has already finished, is discarded.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 云层特效(DmConstant.CloudSfxMainId/CloudSfxSubId): 盖住镜头焦点的云, 过场(如新手视频)结束时收起
    /// </summary>
    public static partial class TransitionUtil
    {
        /// <summary>
        /// 当前显示的云层特效, 没有时为null
        /// </summary>
        private static ManekiObj _g_cloudSfxObj;

        /// <summary>
        /// 云层是否应当显示: 特效异步加载完成时若已收起, 直接放回缓存
        /// </summary>
        private static bool _g_bCloudSfxShow;

        /// <summary>
        /// _play 为 true 时在镜头焦点处播放云层特效(已在显示时不重复播放); 为 false 时收起当前的云层特效
        /// </summary>
        public static void PlayerCloudSfx(bool _play)
        {
            _g_bCloudSfxShow = _play;
            if (!_play)
            {
                if (_g_cloudSfxObj != null)
                {
                    _g_cloudSfxObj.forceDiscard();
                    _g_cloudSfxObj = null;
                }
                return;
            }

            if (_g_cloudSfxObj != null)
            {
                return;
            }

            Vector3 _t_pos = WCGCameraController.instance.curFocusPos;
            Singleton<ManekiMgr>.instance.PlaySfx(_t_pos, DmConstant.CloudSfxMainId, DmConstant.CloudSfxSubId, delegate(ManekiObj _obj)
            {
                // For example, two plays made before the first load ends issue two loads. The
                // second to arrive finds an object already stored and discards itself.
                if (!_g_bCloudSfxShow || _g_cloudSfxObj != null)
                {
                    _obj.forceDiscard();
                    return;
                }
                _g_cloudSfxObj = _obj;
            });
        }
    }
}
