/*
 * A contract for objects that accept a rotation given as a Unity Quaternion.
 */
using UnityEngine;


namespace SLGGame {
    public interface _IFaceCamera {
        void setRotation(Quaternion _rotation);
    }
}
