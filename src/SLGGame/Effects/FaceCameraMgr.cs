/*
 * Keeps one process-wide list of face-camera objects. Registering ignores null and objects already
 * in the list, and copies the main camera's current rotation onto the new object at once, skipping
 * that step when there is no main camera. Unregistering only removes the object and does nothing
 * for unknown objects.
 */
using System.Collections.Generic;
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 面向相机对象的管理: 启用时注册, 注册时即转向当前主相机
    /// </summary>
    public class FaceCameraMgr
    {
        private static FaceCameraMgr _g_instance = new FaceCameraMgr();
        public static FaceCameraMgr instance { get { return _g_instance; } }

        private List<_IFaceCamera> _m_lFaceCameraList = new List<_IFaceCamera>();

        public void RegFactCameraObj(_IFaceCamera _obj)
        {
            if (null == _obj || _m_lFaceCameraList.Contains(_obj))
                return;

            _m_lFaceCameraList.Add(_obj);
            Camera _t_camera = Camera.main;
            if (null != _t_camera)
                _obj.setRotation(_t_camera.transform.rotation);
        }

        public void UnRegFactCameraObj(_IFaceCamera _obj)
        {
            _m_lFaceCameraList.Remove(_obj);
        }
    }
}
