/*
 * While enabled, registers this object with FaceCameraMgr and unregisters it when disabled;
 * setRotation then turns the object only around Y, keeping its own pitch and roll.
 */
using UnityEngine;
namespace SLGGame
{
    [SLua.CustomLuaClass]
    public class FaceCamera : MonoBehaviour, _IFaceCamera
    {
        private Transform trans = null;

        private void Awake()
        {
            this.trans = this.transform;
        }

        private void OnEnable()
        {
            FaceCameraMgr.instance.RegFactCameraObj(this);
        }

        private void OnDisable()
        {
            FaceCameraMgr.instance.UnRegFactCameraObj(this);
        }

        public void setRotation(Quaternion _rotation)
        {
            Vector3 eulerAngles = this.trans.eulerAngles;
            Vector3 rowEulerAngles = _rotation.eulerAngles;
            // For example, a given yaw of 30 degrees sets the object's yaw to -150, the opposite
            // heading.
            eulerAngles.y = rowEulerAngles.y - 180.0f;
            this.trans.eulerAngles = eulerAngles;
        }
    }
}
