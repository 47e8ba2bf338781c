using System;
using UnityEngine;

/// <summary>
/// Serializable camera preset holding both perspective and orthographic values.
/// </summary>
[Serializable]
public class WCGCameraSettingInfo
{
    public Vector3 cameraPosition;
    public Vector3 cameraFocusPosition;
    public float cameraFieldOfView;
    public bool isOrthographic;
    public float orthographicSize;
    public float clippingNear;
    public float clippingFar;

    public WCGCameraSettingInfo()
    {
    }
}
