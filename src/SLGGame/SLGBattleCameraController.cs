/*
 * Battle camera extra controller that registers with WCGCameraController. It contributes a stored
 * offset as the extra origin position and origin focus, while reporting zero for the plain extra
 * position and focus. The offset stays until UnregCameraController resets it or SetRealPosDelta
 * overwrites it.
 */
using GarvaFen;
using UnityEngine;

namespace SLGGame
{
    // 战斗镜头控制类负责远攻等特殊情况镜头相关的操作
    public class SLGBattleCameraController : Singleton<SLGBattleCameraController>, _IALCameraExtraController
    {
        Vector3 _m_vRealPosDelta ;

        /// <summary>
        /// 镜头真实位置偏移量
        /// </summary>
        public Vector3 RealPosDelta
        {
            get { return _m_vRealPosDelta; }
        }

        public void InitCameraController()
        {
            WCGCameraController.instance.regExtraController(this);
        }

        public void UnregCameraController()
        {
            WCGCameraController.instance.unregExtraController(this);
            // Resetting after unregistering means a later InitCameraController starts with no
            // offset.
            _m_vRealPosDelta = Vector3.zero;
        }

        public void SetRealPosDelta(Vector3 _pos)
        {
            _m_vRealPosDelta = _pos;
        }

        /// <summary>
        /// The float overloads keep Y at 0, e.g. (3, 5) gives (3, 0, 5), and the single-float form
        /// also zeroes X.
        /// </summary>
        public void SetRealPosDelta(float _posX, float _posZ)
        {
            _m_vRealPosDelta = new Vector3(_posX, 0, _posZ);  
        }

        public void SetRealPosDelta(float _posZ)
        {
            _m_vRealPosDelta  = new Vector3(0,0, _posZ);  
        }
       
        //写默认属性
        public bool enable
        {
            get { return true; }
        }

        public Vector3 getExtraFocusPosition()
        {
            return Vector3.zero;
        }

        /// <summary>
        /// The same offset is returned here and by getExtraOriginPosition.
        /// </summary>
        public Vector3 getExtraOriginFocusPosition()
        {
            return _m_vRealPosDelta;
        }

        public Vector3 getExtraOriginPosition()
        {
            return _m_vRealPosDelta;
        }

        public Vector3 getExtraPosition()
        {
            return Vector3.zero;
        }
    }
   
}
